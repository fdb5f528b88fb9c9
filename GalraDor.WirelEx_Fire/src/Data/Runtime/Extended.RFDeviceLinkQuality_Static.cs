/*
 * Manages RF link quality rows keyed by the pair of NetworkDeviceNumber and ChildDeviceNumber.
 * ChildDeviceNumber 0 is the row that every network-device method works on, so those methods
 * amount to the child-level ones fixed to child 0. Each method locks the row collection's
 * SyncRoot, edits between BeginLoadData and EndLoadData, and ends with AcceptChanges.
 */
using System;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class RFDeviceLinkQuality_Static_Extensions
	{
		public static void AddNetworkDeviceRow( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => (row.NetworkDeviceNumber == networkDeviceNumber) && (row.ChildDeviceNumber == 0) );
				// Only an existing child-0 row counts as a duplicate, so child rows of the same
				// network device do not block the add.
				if ( rows.Count() > 0 ) { table.EndLoadData(); throw new global::System.Data.DuplicateNameException(); }

				RuntimeDataSet.RFDeviceLinkQuality_StaticRow newRow = table.NewRFDeviceLinkQuality_StaticRow();
				newRow.NetworkDeviceNumber		= networkDeviceNumber;
				newRow.ChildDeviceNumber			= 0;

				newRow.ResetValues();

				table.Rows.Add( newRow );
				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void RemoveNetworkDeviceRow( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => (row.NetworkDeviceNumber == networkDeviceNumber) && (row.ChildDeviceNumber == 0) );
				// Deletes only the child-0 row; rows with other child numbers under this network
				// device stay in the table.
				foreach ( RuntimeDataSet.RFDeviceLinkQuality_StaticRow row in rows ) row.Delete();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		/// <summary>
		/// Passing childDeviceNumber 0 targets the same row as AddNetworkDeviceRow, so it throws
		/// DuplicateNameException if that row already exists.
		/// </summary>
		public static void AddChildDeviceRow( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber, int childDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => (row.NetworkDeviceNumber == networkDeviceNumber) && (row.ChildDeviceNumber == childDeviceNumber) );
				if ( rows.Count() > 0 ) { table.EndLoadData(); throw new global::System.Data.DuplicateNameException(); }

				RuntimeDataSet.RFDeviceLinkQuality_StaticRow newRow = table.NewRFDeviceLinkQuality_StaticRow();
				newRow.NetworkDeviceNumber		= networkDeviceNumber;
				newRow.ChildDeviceNumber			= childDeviceNumber;

				newRow.ResetValues();

				table.Rows.Add( newRow );
				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void RemoveChildDeviceRow( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber, int childDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => (row.NetworkDeviceNumber == networkDeviceNumber) && (row.ChildDeviceNumber == childDeviceNumber) );
				// Deletes every row matching the pair; a pair with no row is not an error.
				foreach ( RuntimeDataSet.RFDeviceLinkQuality_StaticRow row in rows ) row.Delete();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void ResetChildDeviceValues( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber, int childDeviceNumber )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				var rows = table.AsEnumerable().Where( row => (row.NetworkDeviceNumber == networkDeviceNumber) && (row.ChildDeviceNumber == childDeviceNumber) );
				// Resets every matching row and does nothing when none match, unlike the other
				// tables' reset methods, which call First and throw.
				foreach ( RuntimeDataSet.RFDeviceLinkQuality_StaticRow row in rows ) row.ResetValues();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}

		public static void ResetNetworkDeviceValues( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber )
		{
			// No lock is taken here because ResetChildDeviceValues takes it.
			table.ResetChildDeviceValues( networkDeviceNumber, 0 );
		}

		public static void ResetSystemValues( this RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable table )
		{
			lock ( table.Rows.SyncRoot )
			{
				table.BeginLoadData();

				// Network-device rows and child rows are reset alike.
				foreach ( RuntimeDataSet.RFDeviceLinkQuality_StaticRow row in table.Rows ) row.ResetValues();

				table.EndLoadData();
				table.AcceptChanges();
			}
		}
	}
}
