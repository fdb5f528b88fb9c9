/*
 * Reads and writes per-device link values (RSSI, traffic and two mode flags) in the runtime
 * traffic table held by DataManager, and appends snapshots to the history traffic table. Each
 * table access runs inside a lock on that table's Rows.SyncRoot, and most writes end with
 * AcceptChanges so edited rows return to the Unchanged state. UpdateAverageValues is the one path
 * that touches both tables: it derives this device's traffic figures, copies them to every other
 * device row, and records a history row for each device. The history reader hands back a copied
 * table, so callers can use it after the lock is released.
 */
using System;
using System.Linq;
using System.Data;

using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.History;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
	//	TYPES DEFINITIONS	----------------------------------------------------------

	public static class NetworkDeviceTrafficManager
	{
		//	PUBLIC METHODS	----------------------------------------------------------

		public static int? GetCurrentRSSIValue(int networkDeviceNumber)
		{
			// Stays null when no row matches the device or its CurrentRSSIValue column is DBNull,
			// so callers can tell a missing reading from a real value.
			int? rssiValue = null;

			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			// Locking Rows.SyncRoot serialises this lookup with the other methods here that lock
			// the same object.
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
				if (queryResults.Count() > 0)
				{
					RuntimeDataSet.NetworkDeviceTrafficRow row = queryResults.First();
					if (row.IsCurrentRSSIValueNull() == false)
					{
						rssiValue = row.CurrentRSSIValue;
					}
				}
			}
			return rssiValue;
		}
		public static void UpdateCurrentRSSIValue(int networkDeviceNumber, int rssiValue)
		{
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				// BeginLoadData suspends notifications, index maintenance and constraint checks
				// until EndLoadData, which checks the constraints again.
				table.BeginLoadData();
				{
					var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
					// First throws InvalidOperationException if the device has no row; this method
					// does not create one.
					RuntimeDataSet.NetworkDeviceTrafficRow deviceRow = queryResults.First();
					deviceRow.CurrentRSSIValue = rssiValue;
					deviceRow.LastUpdateTime = DateTime.Now;
				}
				table.EndLoadData();
				// AcceptChanges marks the edited row Unchanged, so the table keeps no pending
				// changes.
				table.AcceptChanges();
			}
		}
		
		public static double GetCurrentTrafficValue(int networkDeviceNumber)
		{
			double trafficValue = 0;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber).Select(row => row.CurrentTrafficValue);
				// Unlike the RSSI getters, there is no empty check here: First throws when the
				// device has no row.
				trafficValue = queryResults.First();
			}
			return trafficValue;
		}
		
		public static int? GetAverageRSSIValue(int networkDeviceNumber)
		{
			int? rssiValue = null;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
				if (queryResults.Count() > 0)
				{
					RuntimeDataSet.NetworkDeviceTrafficRow row = queryResults.First();
					if (row.IsAverageRSSIValueNull() == false)
					{
						rssiValue = row.AverageRSSIValue;
					}
				}
			}
			return rssiValue;
		}
		public static double GetAverageTrafficValue(int networkDeviceNumber)
		{
			double trafficValue = 0;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber).Select(row => row.AverageTrafficValue);
				trafficValue = queryResults.First();
			}
			return trafficValue;
		}
		public static void UpdateAverageValues(int networkDeviceNumber, int rssiValue, int current2SecTraffic)
		{
			// The 2-second count is scaled by 0.8 and halved; the 0.8 makes the product a double,
			// so there is no integer division: 1000 gives 400. The 60-second average starts at
			// this value for the case where no earlier average exists.
			double	current6SecTraffic = 0.8 * current2SecTraffic / 2, average60SecTraffic = current6SecTraffic;
			DateTime updateTime;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			HistoryDataSet.NetworkDeviceTrafficDataTable historyTable = DataManager.HistoryDataSet.NetworkDeviceTraffic;
			// One timestamp is taken before locking, so the device row, the other rows and every
			// history row added in this call share the same time.
			updateTime = DateTime.Now;
			// The runtime lock is taken before the history lock; other code that locks both tables
			// should use the same order, or two threads can wait on each other.
			lock (table.Rows.SyncRoot)
			{
				lock (historyTable.Rows.SyncRoot)
				{
					table.BeginLoadData();
					historyTable.BeginLoadData();
					RuntimeDataSet.NetworkDeviceTrafficRow deviceRow;
					{
						var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
						deviceRow = queryResults.First();
						double oldAverage60SecTraffic = deviceRow.AverageTrafficValue;
						double WEIGHT_60SEC = 127, WEIGHT_6SEC = 1;
						
						// A zero old average is treated as no history, and the new value is used
						// as it is. Otherwise it blends 127 parts old to 1 part new: old 200 and
						// new 400 give (25400 + 400) / 128 = 201.5625.
						if (oldAverage60SecTraffic != 0)
						{
							average60SecTraffic = (WEIGHT_60SEC * oldAverage60SecTraffic + WEIGHT_6SEC * current6SecTraffic) / (WEIGHT_60SEC + WEIGHT_6SEC);
						}
						deviceRow.AverageRSSIValue = rssiValue;
						deviceRow.CurrentTrafficValue = current6SecTraffic;
						deviceRow.AverageTrafficValue = average60SecTraffic;
						deviceRow.LastUpdateTime = updateTime;
					
						// The history row is created for this device and update time; only the
						// RSSI and traffic averages are copied into it.
						HistoryDataSet.NetworkDeviceTrafficRow historyRow = historyTable.NewDeviceRow(networkDeviceNumber, updateTime);
						historyRow.AverageRSSIValue = deviceRow.AverageRSSIValue;
						historyRow.AverageTrafficValue = deviceRow.AverageTrafficValue;
						historyTable.Rows.Add(historyRow);
					}
					// Every other device row gets a copy of this device's current and average
					// traffic but not its RSSI, and its history row carries only the traffic
					// average.
					foreach (RuntimeDataSet.NetworkDeviceTrafficRow row in table.Rows)
					{
						if (row.NetworkDeviceNumber != networkDeviceNumber)
						{
							int devNumber = row.NetworkDeviceNumber;
							row.CurrentTrafficValue = deviceRow.CurrentTrafficValue;
							row.AverageTrafficValue = deviceRow.AverageTrafficValue;
							row.LastUpdateTime = updateTime;
							
							HistoryDataSet.NetworkDeviceTrafficRow historyRow = historyTable.NewDeviceRow(devNumber, updateTime);
							historyRow.AverageTrafficValue = deviceRow.AverageTrafficValue;
							historyTable.Rows.Add(historyRow);
						}
					}
					// Load mode ends on both tables before AcceptChanges commits the edited rows
					// and the added history rows.
					table.EndLoadData();
					historyTable.EndLoadData();
					
					table.AcceptChanges();
					historyTable.AcceptChanges();
				}
			}
			
		}
		public static bool GetAutomaticPowerControlModeFlag(int networkDeviceNumber)
		{
			bool val = false;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber).Select(row => row.AutomaticPowerControlMode);
				// Throws through First when the device has no row, so a missing device does not
				// read as false.
				val = queryResults.First();
			}
			return val;
		}
		public static void SetAutomaticPowerControlModeFlag(int networkDeviceNumber, bool flagValue)
		{
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
				// Sets the flag and commits with AcceptChanges without entering load mode; throws
				// through First if the device has no row.
				queryResults.First().AutomaticPowerControlMode = flagValue;
				table.AcceptChanges();
			}
		}
		public static bool GetLinkLevelsTransmissionFlag(int networkDeviceNumber)
		{
			bool val = false;
			
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber).Select(row => row.LinkLevelsTransmission);
				val = queryResults.First();
			}
			return val;
		}
		public static void SetLinkLevelsTransmissionFlag(int networkDeviceNumber, bool flagValue)
		{
			RuntimeDataSet.NetworkDeviceTrafficDataTable table = DataManager.RuntimeDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
				// Same pattern as the power-control setter: throws through First if the device has
				// no row.
				queryResults.First().LinkLevelsTransmission = flagValue;
				table.AcceptChanges();
			}
		}
		
		public static void ResetCurrentValues(int networkDeviceNumber)
		{
			// Delegates to the runtime table's own reset; this method takes no lock itself.
			DataManager.RuntimeDataSet.NetworkDeviceTraffic.ResetNetworkDeviceValues(networkDeviceNumber);
		}
		public static DataView GetValuesHistory(int networkDeviceNumber)
		{
			DataTable historyTable;
			
			HistoryDataSet.NetworkDeviceTrafficDataTable table = DataManager.HistoryDataSet.NetworkDeviceTraffic;
			lock (table.Rows.SyncRoot)
			{
				var queryResults = table.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber);
				// AsDataView over the filtered rows followed by ToTable copies the matching rows
				// into a new DataTable, so the returned view is detached from the shared history
				// table and can be read after the lock is released.
				historyTable = queryResults.AsDataView().ToTable();
			}
			return historyTable.AsDataView();
		}
		public static void ClearValuesHistory(int networkDeviceNumber)
		{
			// Delegates to the history table's own row removal; this method takes no lock itself.
			DataManager.HistoryDataSet.NetworkDeviceTraffic.ClearDeviceRows(networkDeviceNumber);
		}
	}
}
