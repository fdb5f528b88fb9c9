/*
 * Keeps a square table of link evaluation values: one row per network device, holding an
 * ND_n_EvaluationValue column for each other device. Every method locks the row collection's
 * SyncRoot, makes its edits between BeginLoadData and EndLoadData, then calls AcceptChanges.
 * Adding a device zeroes its cell in each existing row and each existing device's cell in the new
 * row. Removing one sets its column to DBNull in the remaining rows before deleting its own row.
 */
using System;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceLinkQuality_DynamicDataTable_Extensions
	{
		public static void AddDeviceRow( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// EndLoadData runs before the throw, so the table does not stay in load mode when
				// the number is already present.
				if ( rows.Count() > 0 ) { table.EndLoadData(); throw new global::System.Data.DuplicateNameException(); }

				RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow newRow = table.NewNetworkDeviceLinkQuality_DynamicRow();
				newRow.NetworkDeviceNumber = networkDeviceNumber;
				newRow.LastUpdateTime = DateTime.MinValue;

				// This runs before the new row is added, so it never visits itself: with rows for
				// devices 1 and 3, adding 5 sets ND_5 to 0 in both rows and sets ND_1 and ND_3 to
				// 0 in the new row.
				foreach ( RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow oldRow in table.Rows )
				{
					oldRow.SetEvaluationValue( networkDeviceNumber, 0 );
					newRow.SetEvaluationValue( oldRow.NetworkDeviceNumber, 0 );
				}

				table.Rows.Add( newRow );
				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void RemoveDeviceRow( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber != networkDeviceNumber );
				// DBNull rather than 0 marks the removed device as absent in the other rows, and
				// ResetValues keeps such cells DBNull.
				foreach ( RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row in rows ) row.SetEvaluationValue( networkDeviceNumber, null );
				rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				foreach ( RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row in rows ) row.Delete();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void ResetNetworkDeviceValues( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// First throws when no row has the number; the finally block still ends load mode,
				// but AcceptChanges is then skipped.
				try { rows.First().ResetValues(); }
				finally { table.EndLoadData(); }
				table.AcceptChanges();
			}
		}

		public static void ResetSystemValues( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicDataTable table )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				foreach ( RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row in table.Rows ) row.ResetValues();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}
	}
}
