/*
 * Holds one process-wide runtime data set, one history data set and a system data set, and keeps
 * the per-device rows of the first two in step with the system model. DataManager creates or drops
 * a network device's or child device's rows in every runtime table, and drops that device's
 * history rows. FollowSystem wires these calls to the system, translator, expander, router and
 * child device events. NetworkDeviceStatusManager then finds a device's runtime row by number,
 * changes its flags and appends a timestamped history row built from it. Those status reads and
 * writes lock the table's Rows.SyncRoot, and the device must already have a runtime row or the
 * First() lookup throws.
 */
using GalraDor.WirelEx_Fire.Data.History;
using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.System;
using System;
using System.Data;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
	#region DataManager

	/// <summary>
	/// Static owner of the data sets; every caller shares the same instances, so rows added here
	/// are the rows the status manager below reads through DataManager.RuntimeDataSet.
	/// </summary>
	internal static class DataManager
	{
		#region DataManager private members

		/// <summary>
		/// Created once when the type is first used and never reassigned in this class, so each
		/// property below always hands out the same object.
		/// </summary>
		private static RuntimeDataSet _RuntimeDataSet = new RuntimeDataSet();

		private static HistoryDataSet _HistoryDataSet = new HistoryDataSet();

		private static SystemDataSet _SystemDataset = new SystemDataSet();

		#endregion

		#region DataManager public members

		public static RuntimeDataSet RuntimeDataSet
		{
			get
			{
				return _RuntimeDataSet;
			}
		}

		public static HistoryDataSet HistoryDataSet
		{
			get
			{
				return _HistoryDataSet;
			}
		}

		public static SystemDataSet SystemDataSet
		{
			get
			{
				return _SystemDataset;
			}
		}

		#endregion

		#region Base methods

		/// <summary>
		/// Removes every row from the seven runtime tables, including the per-device rows that
		/// AddNetworkDevice and AddChildDevice create, so a status lookup for any device throws
		/// until its rows are added again.
		/// </summary>
		public static void ClearRuntimeData()
		{
			RuntimeDataSet.NetworkDeviceStatus.Clear();
			RuntimeDataSet.ChildDeviceStatus.Clear();
			RuntimeDataSet.ChildDeviceAnalogValues.Clear();
			RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic.Clear();
			RuntimeDataSet.ChildDeviceLinkQuality_Dynamic.Clear();
			RuntimeDataSet.RFDeviceLinkQuality_Static.Clear();
			RuntimeDataSet.NetworkDeviceTraffic.Clear();
		}

		/// <summary>
		/// Empties the matching seven history tables; LoadSystem and the SystemCleared handler call
		/// this together with ClearRuntimeData.
		/// </summary>
		public static void ClearHistoryData()
		{
			HistoryDataSet.NetworkDeviceStatus.Clear();
			HistoryDataSet.ChildDeviceStatus.Clear();
			HistoryDataSet.ChildDeviceAnalogValues.Clear();
			HistoryDataSet.NetworkDeviceLinkQuality_Dynamic.Clear();
			HistoryDataSet.ChildDeviceLinkQuality_Dynamic.Clear();
			HistoryDataSet.RFDeviceLinkQuality_Static.Clear();
			HistoryDataSet.NetworkDeviceTraffic.Clear();
		}

		/// <summary>
		/// Unlike ClearRuntimeData, this removes no rows itself and instead calls ResetSystemValues
		/// on the same seven runtime tables.
		/// </summary>
		public static void ResetRuntimeData()
		{
			RuntimeDataSet.NetworkDeviceStatus.ResetSystemValues();
			RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic.ResetSystemValues();
			RuntimeDataSet.NetworkDeviceTraffic.ResetSystemValues();
			RuntimeDataSet.RFDeviceLinkQuality_Static.ResetSystemValues();
			RuntimeDataSet.ChildDeviceStatus.ResetSystemValues();
			RuntimeDataSet.ChildDeviceAnalogValues.ResetSystemValues();
			RuntimeDataSet.ChildDeviceLinkQuality_Dynamic.ResetSystemValues();
		}

		#region Device managment

		/// <summary>
		/// Creates the rows a network device needs in the three network device tables and the
		/// static RF link quality table; GetCurrentStatus and the update methods cannot find a
		/// number until this has run.
		/// </summary>
		public static void AddNetworkDevice(int networkDeviceNumber)
		{
			RuntimeDataSet.NetworkDeviceStatus.AddDeviceRow(networkDeviceNumber);
			RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic.AddDeviceRow(networkDeviceNumber);
			RuntimeDataSet.NetworkDeviceTraffic.AddDeviceRow(networkDeviceNumber);
			RuntimeDataSet.RFDeviceLinkQuality_Static.AddNetworkDeviceRow(networkDeviceNumber);
		}
		
		/// <summary>
		/// Drops the runtime rows that AddNetworkDevice created and clears the device's history
		/// rows as well; child device tables are not touched here, which is why
		/// RemoveNetworkDeviceWithChildren removes the children first.
		/// </summary>
		public static void RemoveNetworkDevice(int networkDeviceNumber)
		{
			RuntimeDataSet.NetworkDeviceStatus.RemoveDeviceRow(networkDeviceNumber);
			RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic.RemoveDeviceRow(networkDeviceNumber);
			RuntimeDataSet.NetworkDeviceTraffic.RemoveDeviceRow(networkDeviceNumber);
			RuntimeDataSet.RFDeviceLinkQuality_Static.RemoveNetworkDeviceRow(networkDeviceNumber);

			HistoryDataSet.NetworkDeviceStatus.ClearDeviceRows(networkDeviceNumber);
			HistoryDataSet.NetworkDeviceLinkQuality_Dynamic.ClearDeviceRows(networkDeviceNumber);
			HistoryDataSet.NetworkDeviceTraffic.ClearDeviceRows(networkDeviceNumber);
			HistoryDataSet.RFDeviceLinkQuality_Static.ClearNetworkDeviceRows(networkDeviceNumber);
		}

		/// <summary>
		/// Child rows are addressed by the pair of network device number and child number;
		/// FollowSystem passes the expander number as the first value.
		/// </summary>
		public static void AddChildDevice(int networkDeviceNumber, int childDeviceNumber)
		{
			RuntimeDataSet.ChildDeviceStatus.AddDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.ChildDeviceAnalogValues.AddDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.ChildDeviceLinkQuality_Dynamic.AddDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.RFDeviceLinkQuality_Static.AddChildDeviceRow(networkDeviceNumber, childDeviceNumber);
		}

		/// <summary>
		/// Mirrors AddChildDevice for the runtime tables and, like RemoveNetworkDevice, also clears
		/// the pair's history rows.
		/// </summary>
		public static void RemoveChildDevice(int networkDeviceNumber, int childDeviceNumber)
		{
			RuntimeDataSet.ChildDeviceStatus.RemoveDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.ChildDeviceAnalogValues.RemoveDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.ChildDeviceLinkQuality_Dynamic.RemoveDeviceRow(networkDeviceNumber, childDeviceNumber);
			RuntimeDataSet.RFDeviceLinkQuality_Static.RemoveChildDeviceRow(networkDeviceNumber, childDeviceNumber);

			HistoryDataSet.ChildDeviceStatus.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
			HistoryDataSet.ChildDeviceAnalogValues.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
			HistoryDataSet.ChildDeviceLinkQuality_Dynamic.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
			HistoryDataSet.RFDeviceLinkQuality_Static.ClearChildDeviceRows(networkDeviceNumber, childDeviceNumber);
		}
		#endregion

		#region Following the system model

		/// <summary>
		/// Set by the first FollowSystem call so that later calls return at once instead of
		/// subscribing every handler again, which would make each event add or remove rows twice.
		/// </summary>
		private static bool following;

		/// <summary>
		/// Keeps the runtime rows in step with the system model: a loaded system gets a row set for
		/// every network device (translator 0, expanders, routers) and child device, added devices
		/// get theirs, removed ones lose theirs, and a cleared system clears runtime and history.
		/// </summary>
		public static void FollowSystem()
		{
			if (following)
				return;
			following = true;
			InterfaceEvents.SystemInterfaceEvents.SystemLoaded += (source, args) => LoadSystem();
			InterfaceEvents.SystemInterfaceEvents.SystemCleared += (source, args) => { ClearRuntimeData(); ClearHistoryData(); };
			// The translator is always network device 0, expanders use the number carried by the
			// event, routers go through RouterNetworkDeviceNumber, and child devices use the
			// event's expander number as their network device number.
			InterfaceEvents.TranslatorInterfaceEvents.DeviceAdded += (source, args) => AddNetworkDeviceWithChildren(0);
			InterfaceEvents.TranslatorInterfaceEvents.DeviceRemoved += (source, args) => RemoveNetworkDeviceWithChildren(0);
			InterfaceEvents.ExpanderInterfaceEvents.SingleDeviceAdded += (source, args) => AddNetworkDeviceWithChildren(args.Number);
			InterfaceEvents.ExpanderInterfaceEvents.MultipleDeviceAdded += (source, args) => { foreach (int number in args.NumberList) AddNetworkDeviceWithChildren(number); };
			InterfaceEvents.ExpanderInterfaceEvents.DeviceRemoved += (source, args) => RemoveNetworkDeviceWithChildren(args.Number);
			InterfaceEvents.RouterInterfaceEvents.SingleDeviceAdded += (source, args) => AddNetworkDevice(RouterNetworkDeviceNumber(args.Number));
			InterfaceEvents.RouterInterfaceEvents.MultipleDeviceAdded += (source, args) => { foreach (int number in args.NumberList) AddNetworkDevice(RouterNetworkDeviceNumber(number)); };
			InterfaceEvents.RouterInterfaceEvents.DeviceRemoved += (source, args) => RemoveNetworkDevice(RouterNetworkDeviceNumber(args.Number));
			InterfaceEvents.ChildDeviceInterfaceEvents.SingleDeviceAdded += (source, args) => AddChildDevice(args.ExpanderNumber, args.DeviceNumber);
			InterfaceEvents.ChildDeviceInterfaceEvents.MultipleDeviceAdded += (source, args) => { foreach (int number in args.DeviceNumberList) AddChildDevice(args.ExpanderNumber, number); };
			InterfaceEvents.ChildDeviceInterfaceEvents.DeviceRemoved += (source, args) => RemoveChildDevice(args.ExpanderNumber, args.DeviceNumber);
		}

		/// <summary>
		/// Router number r becomes TOTAL_EXPANDERS_NUMBER + r, e.g. router 1 maps to
		/// TOTAL_EXPANDERS_NUMBER + 1, which keeps router rows apart from expander numbers below
		/// that limit.
		/// </summary>
		private static int RouterNetworkDeviceNumber(int routerNumber)
		{
			return Sagittarius.RS232Protocol.Limits.TOTAL_EXPANDERS_NUMBER + routerNumber;
		}

		/// <summary>
		/// Rebuilds everything from the current system map: both sets are cleared first so that
		/// rows from a previous system cannot survive, then the translator (as 0) and each expander
		/// get rows for themselves and their children, and each router gets network rows only.
		/// </summary>
		private static void LoadSystem()
		{
			ClearRuntimeData();
			ClearHistoryData();
			Extension.SystemMap.SagittariusSystem system = Extension.SystemMap.SagittariusSystem.Instance;
			if (system.Translator != null)
				AddNetworkDeviceWithChildren(0);
			foreach (var expander in system.Expanders)
				AddNetworkDeviceWithChildren(expander.HWNumber);
			foreach (var router in system.Routers)
				AddNetworkDevice(router.HWNumber);
		}

		/// <summary>
		/// The child numbers come from the system map expander found under the same number,
		/// including 0 for the translator.
		/// </summary>
		private static void AddNetworkDeviceWithChildren(int networkDeviceNumber)
		{
			AddNetworkDevice(networkDeviceNumber);
			foreach (var child in Extension.SystemMap.SagittariusSystemManager.Instance.GetExpander(networkDeviceNumber).LocalChildDevices)
				AddChildDevice(networkDeviceNumber, child.Number);
		}

		/// <summary>
		/// The child numbers are copied into an array first because RemoveChildDevice deletes rows
		/// from the table being queried, and changing it during the Where enumeration would break
		/// the loop; the children are removed before their network device.
		/// </summary>
		private static void RemoveNetworkDeviceWithChildren(int networkDeviceNumber)
		{
			int[] children = RuntimeDataSet.ChildDeviceStatus.Where(row => row.NetworkDeviceNumber == networkDeviceNumber).Select(row => row.ChildDeviceNumber).ToArray();
			foreach (int childDeviceNumber in children)
				RemoveChildDevice(networkDeviceNumber, childDeviceNumber);
			RemoveNetworkDevice(networkDeviceNumber);
		}

		#endregion

		#endregion
	}

	#endregion

	#region NetworkDeviceStatus

	/// <summary>
	/// Reads and writes network device status flags: each write changes the device's runtime row
	/// and appends a history row copied from it, stamped with DateTime.Now and a sequence number.
	/// </summary>
	public static class NetworkDeviceStatusManager
	{
		#region Runtime

		/// <summary>
		/// Holds the rows' lock while searching, so that a concurrent update that also locks them
		/// cannot change them mid-query; First() throws InvalidOperationException when the device
		/// has no row, e.g. before AddNetworkDevice or after ClearRuntimeData.
		/// </summary>
		public static FNetworkDeviceStatusFlags GetCurrentStatus(int networkDeviceNumber)
		{
			FNetworkDeviceStatusFlags networkDeviceStatusFlags;

			RuntimeDataSet.NetworkDeviceStatusDataTable networkDeviceStatus = DataManager.RuntimeDataSet.NetworkDeviceStatus;
			lock (networkDeviceStatus.Rows.SyncRoot)
			{
				var deviceRow = (from row in networkDeviceStatus.AsEnumerable()
												 where row.NetworkDeviceNumber == networkDeviceNumber
												 select row).First();
				networkDeviceStatusFlags = deviceRow.GetStatusFlags();
			}

			return networkDeviceStatusFlags;
		}

		/// <summary>
		/// Runs ClearStatusFlags before SetStatusFlags, so when a flag appears in both masks the
		/// set call is the one applied last.
		/// </summary>
		public static void UpdateCurrentStatus(int networkDeviceNumber, FNetworkDeviceStatusFlags setFlags, FNetworkDeviceStatusFlags clearFlags)
		{
			RuntimeDataSet.NetworkDeviceStatusDataTable networkDeviceStatus = DataManager.RuntimeDataSet.NetworkDeviceStatus;
			HistoryDataSet.NetworkDeviceStatusDataTable networkDeviceStatusHistory = DataManager.HistoryDataSet.NetworkDeviceStatus;

			DateTime updateTime = DateTime.Now;
			RuntimeDataSet.NetworkDeviceStatusRow deviceRow;
			lock (networkDeviceStatus.Rows.SyncRoot)
			{
				// BeginLoadData turns off notifications, index upkeep and constraint checks while
				// the row changes; EndLoadData turns them back on, and AcceptChanges then marks
				// the row unchanged so that no pending edit is kept.
				networkDeviceStatus.BeginLoadData();

				var deviceQuery = (from row in networkDeviceStatus.AsEnumerable()
													 where row.NetworkDeviceNumber == networkDeviceNumber
													 select row);
				deviceRow = deviceQuery.First();
				deviceRow.ClearStatusFlags(clearFlags);
				deviceRow.SetStatusFlags(setFlags);
				deviceRow.LastUpdateTime = updateTime;

				networkDeviceStatus.EndLoadData();
				networkDeviceStatus.AcceptChanges();
			}

			// Update history data.
			lock (networkDeviceStatusHistory.Rows.SyncRoot)
			{
				networkDeviceStatusHistory.BeginLoadData();

				var historyQuery = from row in networkDeviceStatusHistory.AsEnumerable()
													 where row.NetworkDeviceNumber == networkDeviceNumber
													 orderby row.Field<DateTime>("Timestamp") ascending
													 select row;
				// Sequence numbers tell apart history rows that share a timestamp: if the device's
				// latest row carries exactly updateTime with sequence 2, the new row gets 3, and
				// in every other case the sequence starts at 0.
				byte sequenceNumber = 0;
				if (historyQuery.Count() > 0)
				{
					var lastRow = historyQuery.Last();
					if (lastRow.Field<DateTime>("Timestamp") == updateTime)
					{
						sequenceNumber = lastRow.SequenceNumber;
						sequenceNumber += 1;
					}
				}
				// The new history row takes its values from the runtime row just changed, so
				// history holds the flags as they stand after this update.
				HistoryDataSet.NetworkDeviceStatusRow historyRow = networkDeviceStatusHistory.NewDeviceRow(networkDeviceNumber, updateTime, sequenceNumber);
				historyRow.UpdateValues(deviceRow);
				networkDeviceStatusHistory.Rows.Add(historyRow);

				networkDeviceStatusHistory.EndLoadData();
				networkDeviceStatusHistory.AcceptChanges();
			}
		}

		/// <summary>
		/// Applies the whole batch with one timestamp while holding both locks, runtime first and
		/// then history, so readers that lock these rows see none or all of it. Only SetStatusFlags
		/// is called and no flags are cleared. If a device appears twice, its second entry finds
		/// the first entry's history row at the same updateTime and gets sequence 1.
		/// </summary>
		public static void BulkSetCurrentStatus(NetworkDeviceStatusData[] statusDataList)
		{
			RuntimeDataSet.NetworkDeviceStatusDataTable networkDeviceStatus = DataManager.RuntimeDataSet.NetworkDeviceStatus;
			HistoryDataSet.NetworkDeviceStatusDataTable networkDeviceStatusHistory = DataManager.HistoryDataSet.NetworkDeviceStatus;

			DateTime updateTime = DateTime.Now;

			lock (networkDeviceStatus.Rows.SyncRoot)
			{
				lock (networkDeviceStatusHistory.Rows.SyncRoot)
				{
					networkDeviceStatus.BeginLoadData();
					networkDeviceStatusHistory.BeginLoadData();

					RuntimeDataSet.NetworkDeviceStatusRow deviceRow;
					foreach (NetworkDeviceStatusData statusData in statusDataList)
					{
						var deviceQuery = (from row in networkDeviceStatus.AsEnumerable()
															 where row.NetworkDeviceNumber == statusData.NetworkDeviceNumber
															 select row);
						deviceRow = deviceQuery.First();
						deviceRow.SetStatusFlags(statusData.StatusFlags);
						deviceRow.LastUpdateTime = updateTime;

						var historyQuery = (from row in networkDeviceStatusHistory.AsEnumerable()
																where row.NetworkDeviceNumber == statusData.NetworkDeviceNumber
																orderby row.Field<DateTime>("Timestamp") ascending
																select row);
						byte sequenceNumber = 0;
						if (historyQuery.Count() > 0)
						{
							var lastRow = historyQuery.Last();
							if (lastRow.Field<DateTime>("Timestamp") == updateTime)
							{
								sequenceNumber = lastRow.SequenceNumber;
								sequenceNumber += 1;
							}
						}
						HistoryDataSet.NetworkDeviceStatusRow historyRow = networkDeviceStatusHistory.NewDeviceRow(statusData.NetworkDeviceNumber, updateTime, sequenceNumber);
						historyRow.UpdateValues(deviceRow);

						networkDeviceStatusHistory.Rows.Add(historyRow);
					}

					networkDeviceStatus.EndLoadData();
					networkDeviceStatusHistory.EndLoadData();

					networkDeviceStatus.AcceptChanges();
					networkDeviceStatusHistory.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Delegates to the table's own reset for one device; unlike the updates above, this method
		/// takes no lock itself and writes no history row.
		/// </summary>
		public static void ResetCurrentStatus(int networkDeviceNumber)
		{
			DataManager.RuntimeDataSet.NetworkDeviceStatus.ResetNetworkDeviceValues(networkDeviceNumber);
		}

		/// <summary>
		/// Resets the whole status table, the same call that ResetRuntimeData makes for it.
		/// </summary>
		public static void BulkResetCurrentStatus()
		{
			DataManager.RuntimeDataSet.NetworkDeviceStatus.ResetSystemValues();
		}
		#endregion

		#region History

		/// <summary>
		/// Copies the device's history rows into a new DataTable while holding the lock, then
		/// returns a view over that copy, so callers can read or sort it without the lock and do
		/// not see rows added later; a device with no history gives a view with no rows.
		/// </summary>
		public static global::System.Data.DataView GetStatusHistory(int networkDeviceNumber)
		{
			global::System.Data.DataTable historyCopy;
			HistoryDataSet.NetworkDeviceStatusDataTable networkDeviceHistory = DataManager.HistoryDataSet.NetworkDeviceStatus;
			lock (networkDeviceHistory.Rows.SyncRoot)
			{
				var deviceRows = from row in networkDeviceHistory.AsEnumerable()
												 where row.NetworkDeviceNumber == networkDeviceNumber
												 select row;
				historyCopy = deviceRows.AsDataView().ToTable();
			}

			return historyCopy.AsDataView();
		}

		/// <summary>
		/// Removes only this device's status history and leaves its runtime row and the other
		/// history tables as they are.
		/// </summary>
		public static void ClearStatusHistory(int networkDeviceNumber)
		{
			DataManager.HistoryDataSet.NetworkDeviceStatus.ClearDeviceRows(networkDeviceNumber);
		}
		#endregion
	}

	#endregion
}
