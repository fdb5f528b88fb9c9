/*
 * Keeps per-device history tables bounded and ordered. Each NewDeviceRow or NewChildDeviceRow
 * takes the table's Rows.SyncRoot, has HistoryRows.MakeRoom trim that device's oldest rows and
 * work out a sequence number, then returns a detached typed row with its keys and timestamp set.
 * The Clear methods remove rows matching device keys through HistoryRows.Delete, which takes the
 * same lock itself. Both helpers end with AcceptChanges, so deleted rows leave the table at once.
 */
using System;
using System.Data;
using System.Linq;
using GalraDor.WirelEx_Fire.Data.Runtime;

namespace GalraDor.WirelEx_Fire.Data.History
{
    /// <summary>
    /// Housekeeping shared by the history tables below, done as in HistoryDataTables.Extensions:
    /// the device's oldest rows are deleted so that with a new row it keeps Settings.LinksMaxSamples,
    /// and rows of one device that share a timestamp are numbered 0, 1, ...
    /// </summary>
    internal static class HistoryRows
    {
        /// <summary>Call with the table's Rows.SyncRoot held; returns the new row's sequence number.</summary>
        internal static byte MakeRoom(DataTable table, DataRow[] rowsOfDevice, DateTime timestamp)
        {
            // Load mode suspends notifications, index upkeep and constraint checks while rows are
            // deleted, until EndLoadData.
            table.BeginLoadData();
            // OrderBy is stable, so rows sharing a timestamp keep their table order and Last picks
            // the latest added of them.
            DataRow[] ordered = rowsOfDevice.OrderBy(row => row.Field<DateTime>("Timestamp")).ToArray();
            byte sequenceNumber = 0;
            // Example: if the newest row has this timestamp and SequenceNumber 2, the new row gets
            // 3. If the timestamp differs or there are no rows, it gets 0.
            if (ordered.Length > 0 && ordered.Last().Field<DateTime>("Timestamp") == timestamp)
            {
                sequenceNumber = (byte)(ordered.Last().Field<byte>("SequenceNumber") + 1);
            }
            // Example with LinksMaxSamples 5 and 7 rows: Take(3) deletes the three oldest, leaving
            // 4, so the new row makes 5. Below the limit nothing is deleted.
            if (ordered.Length >= Settings.LinksMaxSamples)
            {
                foreach (DataRow row in ordered.Take(ordered.Length - Settings.LinksMaxSamples + 1))
                    row.Delete();
            }
            table.EndLoadData();
            // AcceptChanges commits every pending change in the table, not only these deletions.
            table.AcceptChanges();
            return sequenceNumber;
        }

        internal static void Delete(DataTable table, Func<DataRow, bool> selected)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();
                // The matches are collected first, so deleting does not alter the sequence being
                // filtered.
                foreach (DataRow row in table.Rows.Cast<DataRow>().Where(selected).ToArray())
                    row.Delete();
                table.EndLoadData();
                table.AcceptChanges();
            }
        }
    }

    public static class NetworkDeviceStatusDataTable_Extensions
    {
        /// <summary>A new row, not yet in the table, with the sequence number the caller computed.</summary>
        public static HistoryDataSet.NetworkDeviceStatusRow NewDeviceRow(this HistoryDataSet.NetworkDeviceStatusDataTable table, int networkDeviceNumber, DateTime timestamp, byte sequenceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // The number MakeRoom returns is ignored here, because the caller supplies it.
                // Trimming takes effect now, whether or not the row is later added.
                HistoryRows.MakeRoom(table, table.Where(row => row.NetworkDeviceNumber == networkDeviceNumber).ToArray(), timestamp);
                HistoryDataSet.NetworkDeviceStatusRow result = table.NewNetworkDeviceStatusRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.Timestamp = timestamp;
                result.SequenceNumber = sequenceNumber;
                // The row is not yet in the table; the caller must add it after filling in the
                // values.
                return result;
            }
        }

        public static void ClearDeviceRows(this HistoryDataSet.NetworkDeviceStatusDataTable table, int networkDeviceNumber)
        {
            // Removes all of the device's rows, whatever their timestamp.
            HistoryRows.Delete(table, row => (int)row["NetworkDeviceNumber"] == networkDeviceNumber);
        }
    }

    public static class NetworkDeviceStatusRow_Extensions
    {
        public static void UpdateValues(this HistoryDataSet.NetworkDeviceStatusRow historyRow, RuntimeDataSet.NetworkDeviceStatusRow runtimeRow)
        {
            // Only the three fault flags are copied. The keys, timestamp and sequence number of
            // the history row stay as they were.
            historyRow.MainPowerSupplyFault = runtimeRow.MainPowerSupplyFault;
            historyRow.BackupPowerSupplyFault = runtimeRow.BackupPowerSupplyFault;
            historyRow.RadioLinkFault = runtimeRow.RadioLinkFault;
        }
    }

    public static class NetworkDeviceTrafficDataTable_Extensions
    {
        /// <summary>A new row, not yet in the table, with its keys, timestamp and sequence number.</summary>
        public static HistoryDataSet.NetworkDeviceTrafficRow NewDeviceRow(this HistoryDataSet.NetworkDeviceTrafficDataTable table, int networkDeviceNumber, DateTime timestamp)
        {
            lock (table.Rows.SyncRoot)
            {
                // Here MakeRoom's sequence number is used, so several samples at one timestamp are
                // numbered 0, 1 and so on.
                byte sequenceNumber = HistoryRows.MakeRoom(table, table.Where(row => row.NetworkDeviceNumber == networkDeviceNumber).ToArray(), timestamp);
                HistoryDataSet.NetworkDeviceTrafficRow result = table.NewNetworkDeviceTrafficRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.Timestamp = timestamp;
                result.SequenceNumber = sequenceNumber;
                return result;
            }
        }

        public static void ClearDeviceRows(this HistoryDataSet.NetworkDeviceTrafficDataTable table, int networkDeviceNumber)
        {
            HistoryRows.Delete(table, row => (int)row["NetworkDeviceNumber"] == networkDeviceNumber);
        }
    }

    /// <summary>Child device number 0 is the network device's own link.</summary>
    public static class RFDeviceLinkQuality_StaticDataTable_Extensions
    {
        /// <summary>A new row, not yet in the table; the caller sets its sequence number.</summary>
        public static HistoryDataSet.RFDeviceLinkQuality_StaticRow NewChildDeviceRow(this HistoryDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber, int childDeviceNumber, DateTime timestamp)
        {
            lock (table.Rows.SyncRoot)
            {
                // Trimming is per network and child pair, so each child link keeps its own
                // LinksMaxSamples budget.
                HistoryRows.MakeRoom(table, table.Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber).ToArray(), timestamp);
                HistoryDataSet.RFDeviceLinkQuality_StaticRow result = table.NewRFDeviceLinkQuality_StaticRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.ChildDeviceNumber = childDeviceNumber;
                result.Timestamp = timestamp;
                // SequenceNumber is left unset for the caller.
                return result;
            }
        }

        public static void ClearChildDeviceRows(this HistoryDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber, int childDeviceNumber)
        {
            HistoryRows.Delete(table, row => (int)row["NetworkDeviceNumber"] == networkDeviceNumber && (int)row["ChildDeviceNumber"] == childDeviceNumber);
        }

        public static void ClearAllChildDeviceRows(this HistoryDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber)
        {
            // Keeps the rows with child 0, the network device's own link, and removes every other
            // child of that device.
            HistoryRows.Delete(table, row => (int)row["NetworkDeviceNumber"] == networkDeviceNumber && (int)row["ChildDeviceNumber"] != 0);
        }

        public static void ClearNetworkDeviceRows(this HistoryDataSet.RFDeviceLinkQuality_StaticDataTable table, int networkDeviceNumber)
        {
            // The counterpart of ClearAllChildDeviceRows: it removes only the child 0 rows.
            HistoryRows.Delete(table, row => (int)row["NetworkDeviceNumber"] == networkDeviceNumber && (int)row["ChildDeviceNumber"] == 0);
        }
    }
}
