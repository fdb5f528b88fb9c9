/*
 * Keeps per-device history in four typed DataTables as bounded sample logs and copies runtime
 * readings into history rows. For each table, NewDeviceRow trims that device's oldest rows so that
 * at most Settings.LinksMaxSamples remain once the returned row is added. It also gives rows that
 * share a timestamp a SequenceNumber. The returned row is created but not added to the table; the
 * caller fills it, for example with UpdateValues from the matching runtime row, and adds it
 * itself. ClearDeviceRows and ClearAllDeviceRows drop rows for one device or for a whole network
 * device. Every table operation here locks table.Rows.SyncRoot and ends with AcceptChanges, which
 * commits every pending change in the table, not only these deletions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalraDor.WirelEx_Fire.Data.Runtime;

namespace GalraDor.WirelEx_Fire.Data.History
{
    /// <summary>
    /// Table helpers for analog history, keyed by the pair of network device number and child
    /// device number.
    /// </summary>
    public static class ChildDeviceAnalogValuesDataTable_Extensions
    {
        /// <summary>
        /// Returns a detached row with its key, Timestamp and SequenceNumber set. Deletions are
        /// committed here, but the new row is not in the table until the caller adds it.
        /// </summary>
        public static HistoryDataSet.ChildDeviceAnalogValuesRow NewDeviceRow(this HistoryDataSet.ChildDeviceAnalogValuesDataTable table, int networkDeviceNumber, int childDeviceNumber, DateTime timestamp)
        {
            HistoryDataSet.ChildDeviceAnalogValuesRow result = null;

            List<DataRow> rowsToDelete = new List<DataRow>();
            // Serializes only against other code that locks this same SyncRoot object; reads,
            // trimming and AcceptChanges happen as one step under it.
            lock (table.Rows.SyncRoot)
            {
                // Suspends notifications, index upkeep and constraint checks while rows are read
                // and deleted; EndLoadData below restores them.
                table.BeginLoadData();

                // Housekeeping
                // Maybe there are preceding rows with the same timestamp
                var rowsWithTimestamp = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber &&
                                    row.Timestamp == timestamp
                              orderby row.Timestamp
                              select row;

                // The count of rows already stored for this device at exactly this timestamp
                // becomes the new number. With two such rows (numbered 0 and 1), the new row gets
                // 2; with none it gets 0. The count is taken before trimming, so rows trimmed
                // below still count.
                byte nextSequenceNumberWithSameTimestamp = (byte) rowsWithTimestamp.Count();

                // A deferred query: each Count() and the Take below run it again over the table's
                // current rows.
                var rowsOfDevice = from row in table.AsEnumerable()
                          where row.NetworkDeviceNumber == networkDeviceNumber &&
                                row.ChildDeviceNumber == childDeviceNumber
                          orderby row.Timestamp
                          select row;

                // Make sure there is room enough for this new row
                if (rowsOfDevice.Count() >= Settings.LinksMaxSamples)
                {
                    // The oldest rows go first, in Timestamp order. With a limit of 100 and 103
                    // rows for the device, the 4 oldest are deleted, leaving room for the new row.
                    var toDelete = rowsOfDevice.Take(rowsOfDevice.Count() - Settings.LinksMaxSamples + 1);
                    // The rows are copied into a list before any is deleted, so the query is fully
                    // enumerated while every row is still intact.
                    foreach (var row in toDelete)
                        rowsToDelete.Add(row);
                    foreach (var row in rowsToDelete)
                        row.Delete();
                }

                // Rows that were Unchanged stay in the table marked Deleted until AcceptChanges
                // removes them. Reading their typed fields in a later query would throw, so the
                // commit must come before the table is queried again.
                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();

                // Next, we create a new row
                result = table.NewChildDeviceAnalogValuesRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.ChildDeviceNumber = childDeviceNumber;
                result.Timestamp = timestamp;

                // Set the sequence number
                result.SequenceNumber = nextSequenceNumberWithSameTimestamp;
            }
            // Counting and trimming were done under the lock, but the row is added after it is
            // released. Two callers with the same device and timestamp can therefore compute the
            // same SequenceNumber.
            return result;
        }

        /// <summary>
        /// Removes every row of one child device under one network device, then commits the
        /// removal.
        /// </summary>
        public static void ClearDeviceRows(this HistoryDataSet.ChildDeviceAnalogValuesDataTable table, int networkDeviceNumber, int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber
                              select row;

                // ToList snapshots the matches first. Deleting an Added row removes it from the
                // collection outright, which would otherwise change the table during enumeration.
                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Removes the rows of all child devices under one network device. The child device number
        /// is not checked.
        /// </summary>
        public static void ClearAllDeviceRows(this HistoryDataSet.ChildDeviceAnalogValuesDataTable table, int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }
    }

    // With ADO.Net 2.0 this is done by partial class instead of extension methods
    public static class ChildDeviceAnalogValuesRow_Extensions
    {
        /// <summary>
        /// Copies the three analog readings from the runtime row, keeping nulls as nulls. The
        /// history row's key, Timestamp and SequenceNumber are left as NewDeviceRow set them.
        /// </summary>
        public static void UpdateValues(this HistoryDataSet.ChildDeviceAnalogValuesRow historyRow, RuntimeDataSet.ChildDeviceAnalogValuesRow runtimeRow)
        {
            // The typed getter throws when the column holds DBNull, so the null check must come
            // first; a missing reading is stored as null rather than as a default value.
            if (runtimeRow.IsSmokeValueNull())
                historyRow.SetSmokeValueNull();
            else
                historyRow.SmokeValue = runtimeRow.SmokeValue;

            if (runtimeRow.IsTemperatureValueNull())
                historyRow.SetTemperatureValueNull();
            else
                historyRow.TemperatureValue = runtimeRow.TemperatureValue;

            if (runtimeRow.IsContaminationValueNull())
                historyRow.SetContaminationValueNull();
            else
                historyRow.ContaminationValue = runtimeRow.ContaminationValue;
        }
    }

    /// <summary>
    /// Same trimming and numbering as the analog table, applied to the child link-quality history.
    /// </summary>
    public static class ChildDeviceLinkQuality_DynamicDataTable_Extensions
    {
        /// <summary>
        /// Works like the analog NewDeviceRow: the number comes from a count of same-timestamp
        /// rows, and trimming leaves room for one row.
        /// </summary>
        public static HistoryDataSet.ChildDeviceLinkQuality_DynamicRow NewDeviceRow(this HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber, int childDeviceNumber, DateTime timestamp)
        {
            HistoryDataSet.ChildDeviceLinkQuality_DynamicRow result = null;

            List<DataRow> rowsToDelete = new List<DataRow>();
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                // Housekeeping
                // Maybe there are preceding rows with the same timestamp
                var rowsWithTimestamp = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber &&
                                    row.Timestamp == timestamp
                              orderby row.Timestamp
                              select row;

                byte nextSequenceNumberWithSameTimestamp = (byte) rowsWithTimestamp.Count();

                var rowsOfDevice = from row in table.AsEnumerable()
                          where row.NetworkDeviceNumber == networkDeviceNumber &&
                                row.ChildDeviceNumber == childDeviceNumber
                          orderby row.Timestamp
                          select row;

                // Make sure there is room enough for this new row
                if (rowsOfDevice.Count() >= Settings.LinksMaxSamples)
                {
                    // Keeps the newest LinksMaxSamples minus one rows of this device; for example,
                    // with a limit of 50 and 50 rows stored, the single oldest is removed.
                    var toDelete = rowsOfDevice.Take(rowsOfDevice.Count() - Settings.LinksMaxSamples + 1);
                    foreach (var row in toDelete)
                        rowsToDelete.Add(row);
                    foreach (var row in rowsToDelete)
                        row.Delete();
                }

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();

                // Next, we create a new row
                result = table.NewChildDeviceLinkQuality_DynamicRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.ChildDeviceNumber = childDeviceNumber;
                result.Timestamp = timestamp;

                // Set the sequence number
                result.SequenceNumber = nextSequenceNumberWithSameTimestamp;
            }
            return result;
        }

        /// <summary>
        /// Deletes this child device's rows from the snapshot taken by ToList and commits at once.
        /// </summary>
        public static void ClearDeviceRows(this HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber, int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Clears every child device under the given network device.
        /// </summary>
        public static void ClearAllDeviceRows(this HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }
    }

    // With ADO.Net 2.0 this is done by partial class instead of extension methods
    public static class ChildDeviceLinkQuality_DynamicRow_Extensions
    {
        public static void UpdateValues(this HistoryDataSet.ChildDeviceLinkQuality_DynamicRow historyRow, RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow runtimeRow)
        {
        }
    }

    /// <summary>
    /// Same trimming and numbering as the analog table, applied to the child status history.
    /// </summary>
    public static class ChildDeviceStatusDataTable_Extensions
    {
        /// <summary>
        /// Both tables share the limit Settings.LinksMaxSamples, so status history is capped at the
        /// same size as the other tables.
        /// </summary>
        public static HistoryDataSet.ChildDeviceStatusRow NewDeviceRow(this HistoryDataSet.ChildDeviceStatusDataTable table, int networkDeviceNumber, int childDeviceNumber, DateTime timestamp)
        {
            HistoryDataSet.ChildDeviceStatusRow result = null;

            List<DataRow> rowsToDelete = new List<DataRow>();
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                // Housekeeping
                // Maybe there are preceding rows with the same timestamp
                var rowsWithTimestamp = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber &&
                                    row.Timestamp == timestamp
                              orderby row.Timestamp
                              select row;

                byte nextSequenceNumberWithSameTimestamp = (byte) rowsWithTimestamp.Count();

                var rowsOfDevice = from row in table.AsEnumerable()
                          where row.NetworkDeviceNumber == networkDeviceNumber &&
                                row.ChildDeviceNumber == childDeviceNumber
                          orderby row.Timestamp
                          select row;

                // Make sure there is room enough for this new row
                if (rowsOfDevice.Count() >= Settings.LinksMaxSamples)
                {
                    // Oldest first, because rowsOfDevice is ordered by Timestamp.
                    var toDelete = rowsOfDevice.Take(rowsOfDevice.Count() - Settings.LinksMaxSamples + 1);
                    foreach (var row in toDelete)
                        rowsToDelete.Add(row);
                    foreach (var row in rowsToDelete)
                        row.Delete();
                }

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();

                // Next, we create a new row
                result = table.NewChildDeviceStatusRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.ChildDeviceNumber = childDeviceNumber;
                result.Timestamp = timestamp;

                // Set the sequence number
                result.SequenceNumber = nextSequenceNumberWithSameTimestamp;
            }
            return result;
        }

        /// <summary>
        /// Deletes one child device's status rows and commits without keeping them as pending
        /// deletions.
        /// </summary>
        public static void ClearDeviceRows(this HistoryDataSet.ChildDeviceStatusDataTable table, int networkDeviceNumber, int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber &&
                                    row.ChildDeviceNumber == childDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Clears status rows for all child devices under the given network device.
        /// </summary>
        public static void ClearAllDeviceRows(this HistoryDataSet.ChildDeviceStatusDataTable table, int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }
    }

    // With ADO.Net 2.0 this is done by partial class instead of extension methods
    public static class ChildDeviceStatusRow_Extensions
    {
        /// <summary>
        /// Copies the seven status flags directly, with no null checks. A null flag in the runtime
        /// row would throw when its typed getter is read.
        /// </summary>
        public static void UpdateValues(this HistoryDataSet.ChildDeviceStatusRow historyRow, RuntimeDataSet.ChildDeviceStatusRow runtimeRow)
        {
            historyRow.MainPowerSupplyFault = runtimeRow.MainPowerSupplyFault;
            historyRow.BackupPowerSupplyFault = runtimeRow.BackupPowerSupplyFault;
            historyRow.RadioLinkFault = runtimeRow.RadioLinkFault;
            historyRow.FireAlarm = runtimeRow.FireAlarm;
            historyRow.Tamper = runtimeRow.Tamper;
            historyRow.SubstitutionAttempt = runtimeRow.SubstitutionAttempt;
            historyRow.GeneralFault = runtimeRow.GeneralFault;
        }
    }

    /// <summary>
    /// History for network devices is keyed by network device number alone, and its sequence
    /// numbering works differently from the child tables.
    /// </summary>
    public static class NetworkDeviceLinkQuality_DynamicDataTable_Extensions
    {
        /// <summary>
        /// Unlike the child tables, the sequence number continues from the latest stored row
        /// instead of counting the rows that share the timestamp.
        /// </summary>
        public static HistoryDataSet.NetworkDeviceLinkQuality_DynamicRow NewDeviceRow(this HistoryDataSet.NetworkDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber, DateTime timestamp)
        {
            HistoryDataSet.NetworkDeviceLinkQuality_DynamicRow result = null;

            List<DataRow> rowsToDelete = new List<DataRow>();
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                //Housekeeping
                var rowsOfDevice = from row in table.AsEnumerable()
                          where row.NetworkDeviceNumber == networkDeviceNumber
                          orderby row.Field<DateTime>("Timestamp")
                          select row;

                // Starts at 0 and changes only when the latest stored row has exactly this
                // timestamp.
                byte nextSequenceNumberWithSameTimestamp = 0;
                // If the latest row has this timestamp, continue its sequence number
                if (rowsOfDevice.Count() > 0)
                {
                    // OrderBy is stable, so among rows with equal timestamps, Last() returns the
                    // one that comes latest in table order.
                    HistoryDataSet.NetworkDeviceLinkQuality_DynamicRow previousRow = rowsOfDevice.Last();
                    // Only the newest row is compared. If the given timestamp is older than that
                    // row, the result is 0 even when other rows already share the timestamp.
                    // Example: the latest row has this timestamp and SequenceNumber 3, so the new
                    // row gets 4.
                    if (previousRow.Field<DateTime>("Timestamp") == timestamp)
                    {
                        nextSequenceNumberWithSameTimestamp = (byte)previousRow.SequenceNumber;
                        nextSequenceNumberWithSameTimestamp++;
                    }
                }

                // Make sure there is room enough for this new row
                if (rowsOfDevice.Count() >= Settings.LinksMaxSamples)
                {
                    // Trimming runs after the previous row was read, so the sequence continues
                    // even when that row is among those deleted.
                    var toDelete = rowsOfDevice.Take(rowsOfDevice.Count() - Settings.LinksMaxSamples + 1);
                    foreach (var row in toDelete)
                        rowsToDelete.Add(row);

                    foreach (var row in rowsToDelete)
                        row.Delete();
                }

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();

                // Next, we create a new row
                result = table.NewNetworkDeviceLinkQuality_DynamicRow();
                result.NetworkDeviceNumber = networkDeviceNumber;
                result.Timestamp = timestamp;

                // Set the sequence number
                result.SequenceNumber = nextSequenceNumberWithSameTimestamp;
            }
            return result;
        }

        /// <summary>
        /// The network table has no child key, so this removes every row of one network device.
        /// </summary>
        public static void ClearDeviceRows(this HistoryDataSet.NetworkDeviceLinkQuality_DynamicDataTable table, int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                table.BeginLoadData();

                var rows = from row in table.AsEnumerable()
                              where row.NetworkDeviceNumber == networkDeviceNumber
                              select row;

                foreach (var row in rows.ToList())
                    row.Delete();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Removes the rows of every network device, not only one.
        /// </summary>
        public static void ClearAllDeviceRows(this HistoryDataSet.NetworkDeviceLinkQuality_DynamicDataTable table)
        {
            lock (table.Rows.SyncRoot)
            {
                // Rows.Clear removes the rows outright instead of marking them Deleted, so no
                // per-row enumeration or ToList snapshot is needed.
                table.BeginLoadData();

                // No need to enumerate through the rows
                table.Rows.Clear();

                table.EndLoadData();

                // Delete without confirmation
                table.AcceptChanges();
            }
        }
    }

    // With ADO.Net 2.0 this is done by partial class instead of extension methods
    public static class NetworkDeviceLinkQuality_DynamicRow_Extensions
    {
        public static void UpdateValues(this HistoryDataSet.NetworkDeviceLinkQuality_DynamicRow historyRow, RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow runtimeRow)
        {
        }
    }
}
