/*
 * Manages the traffic table's rows by NetworkDeviceNumber with the same pattern as the other
 * runtime tables. Each method locks the row collection's SyncRoot, edits between BeginLoadData and
 * EndLoadData, then calls AcceptChanges so that edits are committed and deleted rows are removed.
 */
using System;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceTrafficDataTable_Extensions
	{
		public static void AddDeviceRow( this RuntimeDataSet.NetworkDeviceTrafficDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// A duplicate number is refused with DuplicateNameException, and load mode is
				// ended before the throw.
				if ( rows.Count() > 0 ) { table.EndLoadData(); throw new global::System.Data.DuplicateNameException(); }

				RuntimeDataSet.NetworkDeviceTrafficRow newRow = table.NewNetworkDeviceTrafficRow();
				newRow.NetworkDeviceNumber = networkDeviceNumber;
				// The reset happens before Add, so the row joins the table with its idle values
				// already set.
				newRow.ResetValues();
				table.Rows.Add( newRow );

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void RemoveDeviceRow( this RuntimeDataSet.NetworkDeviceTrafficDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// A number with no row is not an error; nothing is deleted.
				foreach ( RuntimeDataSet.NetworkDeviceTrafficRow row in rows ) row.Delete();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void ResetNetworkDeviceValues( this RuntimeDataSet.NetworkDeviceTrafficDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// Only the first matching row is reset; if there is none, First throws, the
				// finally block still ends load mode, and AcceptChanges is skipped.
				try { rows.First().ResetValues(); }
				finally { table.EndLoadData(); }
				table.AcceptChanges();
			}
		}

		public static void ResetSystemValues( this RuntimeDataSet.NetworkDeviceTrafficDataTable table )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				foreach ( RuntimeDataSet.NetworkDeviceTrafficRow row in table.Rows ) row.ResetValues();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}
	}
}
