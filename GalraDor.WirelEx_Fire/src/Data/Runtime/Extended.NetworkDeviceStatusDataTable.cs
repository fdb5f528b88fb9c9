/*
 * Adds, removes and resets the status table's rows, one row per NetworkDeviceNumber. Each method
 * locks the row collection's SyncRoot, makes its edits between BeginLoadData and EndLoadData, and
 * finishes with AcceptChanges, which also drops rows marked by Delete.
 */
using System;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceStatusDataTable_Extensions
	{
		public static void AddDeviceRow( this RuntimeDataSet.NetworkDeviceStatusDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// A second row with the same number is refused with DuplicateNameException, and
				// load mode is ended before the throw.
				if ( rows.Count() > 0 ) { table.EndLoadData(); throw new global::System.Data.DuplicateNameException(); }

				RuntimeDataSet.NetworkDeviceStatusRow newRow = table.NewNetworkDeviceStatusRow();
				newRow.NetworkDeviceNumber = networkDeviceNumber;
				// Values are reset before the row is added, so the row enters the table already in
				// its idle state.
				newRow.ResetValues();
				table.Rows.Add( newRow );

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void RemoveDeviceRow( this RuntimeDataSet.NetworkDeviceStatusDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// A number with no row is not an error; nothing is deleted.
				foreach ( RuntimeDataSet.NetworkDeviceStatusRow row in rows ) row.Delete();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void ResetNetworkDeviceValues( this RuntimeDataSet.NetworkDeviceStatusDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => row.NetworkDeviceNumber == networkDeviceNumber );
				// Only the first matching row is reset; if there is none, First throws and
				// AcceptChanges does not run.
				try { rows.First().ResetValues(); }
				finally { table.EndLoadData(); }
				table.AcceptChanges();
			}
		}

		public static void ResetSystemValues( this RuntimeDataSet.NetworkDeviceStatusDataTable table )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				foreach ( RuntimeDataSet.NetworkDeviceStatusRow row in table.Rows ) row.ResetValues();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}
	}
}
