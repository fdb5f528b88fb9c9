/*
 * Keeps per-child-device radio link quality readings in two shared data tables. The runtime table
 * holds one current row per network and child device pair, and the history table gains a row for
 * each reading. The getters lock the runtime table's rows, find the pair's row and return one
 * column. BulkUpdateCurrentValue overwrites current rows for a batch and appends history rows
 * stamped with a single polling time. The reset methods put current rows back to fixed defaults,
 * and the history methods copy out or remove history rows. Every method that reads or writes a
 * runtime row expects that row to exist already, because nothing here adds one.
 */
using System;
using System.Linq;
using System.Data;

using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.History;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    /// <summary>
    /// Holds no state of its own: all data lives in the DataManager data sets. Every table access
    /// here happens under that table's Rows.SyncRoot lock, except the two history-clearing methods,
    /// which call table methods directly.
    /// </summary>
    public static class ChildDeviceLinkQualityManager_Static
    {

        #region Methods : current data

        /// <summary>
        /// Gets the current main modem rssi value.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetCurrentMainModemRSSIValue(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            // Stays 0 when the main modem column is null, for example after a reset, or when the
            // last update came from the backup modem, because BulkUpdateCurrentValue nulls the
            // column of the modem that did not report.
            Int32 result = 0;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            // Holding the row collection's lock keeps the query and the read consistent with
            // BulkUpdateCurrentValue and the resets, which take the same lock while they rewrite
            // rows.
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // First throws InvalidOperationException when no row matches the pair, so callers
                // may only ask about pairs already in the runtime table.
                RuntimeDataSet.RFDeviceLinkQuality_StaticRow match_row = rows.First();
                if (!match_row.IsMainModemRSSIValueNull())
                {
                    result = match_row.MainModemRSSIValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the current backup modem rssi value.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetCurrentBackupModemRSSIValue(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            // Works like the main modem getter but reads the backup column, which is null, giving
            // 0, whenever the latest update came from the main modem.
            Int32 result = 0;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // The same precondition holds: First throws if the pair has no runtime row.
                RuntimeDataSet.RFDeviceLinkQuality_StaticRow match_row = rows.First();
                if (!match_row.IsBackupModemRSSIValueNull())
                {
                    result = match_row.BackupModemRSSIValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the last RSSI value.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetCurrentRSSIValue(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            Int32 result = 0;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Returns the latest reading from whichever modem reported, without the null check
                // the modem-specific getters make; after a reset it is 0.
                result = rows.Select(row => row.RSSIValue).First();
            }
            return result;
        }

        /// <summary>
        /// Gets the current decibel value.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetCurrentDecibelValue(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            Int32 result = 0;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Returns 0 after a reset. First throws if the pair has no runtime row, as in
                // every getter here.
                result = rows.Select(row => row.DecibelValue).First();
            }
            return result;
        }

        /// <summary>
        /// Gets the current evaluation value.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetCurrentEvaluationValue(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            Int32 result = 0;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Returns 0 after a reset.
                result = rows.Select(row => row.EvaluationValue).First();
            }
            return result;
        }

        /// <summary>
        /// Gets the last connection time counter.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static Int32 GetLastConnectionTimeCounter(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            Int32 result;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Returns Int32.MaxValue after a reset, because the reset methods store that value
                // in place of a counter.
                result = rows.Select(row => row.LastConnectionTimeCounter).First();
            }
            return result;
        }

        /// <summary>
        /// Gets the last update time span.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static TimeSpan GetLastUpdateTimespan(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            TimeSpan result;

            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Returns TimeSpan.MaxValue after a reset.
                result = rows.Select(row => row.LastUpdateTimeSpan).First();
            }
            return result;
        }

        /// <summary>
        /// Updates the last values.
        /// </summary>
        public static void BulkUpdateCurrentValue(ChildDeviceLinkQualityData[] linkQualityDataList)
        {
            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable linkQualityDbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            HistoryDataSet.RFDeviceLinkQuality_StaticDataTable historyDbTable = DataManager.HistoryDataSet.RFDeviceLinkQuality_Static;
            // Taken once, before the loop, so every runtime and history row written by this call
            // carries the same timestamp. The sequence-number check below depends on that equality
            // to number the rows added within one call.
            DateTime pollingTimestamp = DateTime.Now;
            // The runtime lock is taken first and the history lock second. Other code that takes
            // both should use the same order, so two threads cannot each hold one lock and wait
            // for the other.
            lock (linkQualityDbTable.Rows.SyncRoot)
            {
                lock (historyDbTable.Rows.SyncRoot)
                {
                    // BeginLoadData turns off notifications, index maintenance and constraint
                    // checks while the batch is written. EndLoadData below turns them back on and
                    // checks constraints at that point.
                    linkQualityDbTable.BeginLoadData();
                    historyDbTable.BeginLoadData();

                    // An empty array still runs BeginLoadData, EndLoadData and AcceptChanges but
                    // changes no rows.
                    foreach (var linkQualityData in linkQualityDataList)
                    {
                        // Find the modem link quality item and update the values
                        var linkQualityItemRows = from row in linkQualityDbTable.AsEnumerable()
                                                  where row.NetworkDeviceNumber == linkQualityData.NetworkDeviceNumber
                                                     && row.ChildDeviceNumber == linkQualityData.ChildDeviceNumber
                                                  select row;
                        // Get the last sequence number
                        var historyItemRows = from row in historyDbTable.AsEnumerable()
                                              where row.NetworkDeviceNumber == linkQualityData.NetworkDeviceNumber
                                              orderby row.Field<DateTime>("Timestamp")
                                              select row;
                        // Counts the history rows of one network device that carry this call's
                        // timestamp. The query matches the network device only, not the child.
                        // Example: for three items of network device 5 in one batch, the first
                        // finds no row with pollingTimestamp and gets 0. The second finds the
                        // first item's row and gets 1, and the third gets 2. A last row from an
                        // earlier call has a different timestamp, so the count starts again at 0.
                        Byte sequenceNumber = 0;
                        // Count enumerates and sorts the filtered history, and Last enumerates it
                        // again, so the history table is scanned for each item in the batch.
                        if (historyItemRows.Count() > 0)
                        {
                            HistoryDataSet.RFDeviceLinkQuality_StaticRow lastRow = historyItemRows.Last();
                            DateTime lastRowTimestamp = lastRow.Field<DateTime>("Timestamp");
                            if (lastRowTimestamp == pollingTimestamp)
                            {
                                sequenceNumber = lastRow.SequenceNumber;
                                // This is Byte arithmetic, so in the default unchecked context a
                                // value of 255 increments to 0.
                                sequenceNumber++;
                            }
                        }

                        // Throws InvalidOperationException when the pair has no runtime row. The
                        // history query above has already run, but no row of this item has been
                        // written yet.
                        RuntimeDataSet.RFDeviceLinkQuality_StaticRow linkQualityItem = linkQualityItemRows.First();

                        // Only the reporting modem's column keeps a value and the other is set to
                        // null. The other modem's getter then returns 0 until that modem reports
                        // again.
                        if (linkQualityData.IsMainModem)
                        {
                            linkQualityItem.MainModemRSSIValue = linkQualityData.RSSIValue;
                            linkQualityItem.SetBackupModemRSSIValueNull();
                        }
                        else
                        {
                            linkQualityItem.SetMainModemRSSIValueNull();
                            linkQualityItem.BackupModemRSSIValue = linkQualityData.RSSIValue;
                        }
                        // RSSIValue always holds the latest reading, so it equals whichever modem
                        // column was just set.
                        linkQualityItem.RSSIValue = linkQualityData.RSSIValue;
                        linkQualityItem.DecibelValue = linkQualityData.DecibelValue;
                        linkQualityItem.EvaluationValue = linkQualityData.EvaluationValue;
                        linkQualityItem.LastConnectionTimeCounter = linkQualityData.LastConnectionTimeCounter;
                        linkQualityItem.LastUpdateTimeSpan = linkQualityData.LastUpdateTimeSpan;
                        // Stamped with the local poll time taken above, separate from the
                        // LastUpdateTimeSpan the caller supplies.
                        linkQualityItem.LastUpdateTime = pollingTimestamp;

                        // Save the history item
                        HistoryDataSet.RFDeviceLinkQuality_StaticRow historyItem = historyDbTable.NewChildDeviceRow(
                                                                                linkQualityData.NetworkDeviceNumber,
                                                                                linkQualityData.ChildDeviceNumber,
                                                                                pollingTimestamp);
                        // The history row copies values from the runtime row just updated, and
                        // only the reporting modem's column is assigned on it.
                        if (linkQualityData.IsMainModem)
                        {
                            historyItem.MainModemRSSIValue = linkQualityItem.MainModemRSSIValue;
                        }
                        else
                        {
                            historyItem.BackupModemRSSIValue = linkQualityItem.BackupModemRSSIValue;
                        }
                        // Gives rows that share this call's timestamp a distinct order within the
                        // network device.
                        historyItem.SequenceNumber = sequenceNumber;
                        historyItem.RSSIValue = linkQualityItem.RSSIValue;
                        historyItem.DecibelValue = linkQualityItem.DecibelValue;
                        historyItem.EvaluationValue = linkQualityItem.EvaluationValue;
                        // Adding the row now lets later items in this loop see it in the history
                        // query, which is what advances their sequence number.
                        historyDbTable.Rows.Add(historyItem);
                    }
                    linkQualityDbTable.EndLoadData();
                    historyDbTable.EndLoadData();

                    // AcceptChanges marks every row Unchanged, so these edits no longer appear as
                    // pending modifications to GetChanges or RejectChanges.
                    linkQualityDbTable.AcceptChanges();
                    historyDbTable.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Resets the last values.
        /// </summary>
        public static void ResetCurrentValues(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                dbTable.BeginLoadData();

                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Throws InvalidOperationException if the pair has no runtime row; BeginLoadData
                // has already run at that point.
                RuntimeDataSet.RFDeviceLinkQuality_StaticRow match_item = rows.First();

                // Nulling both modem columns makes both modem getters return 0. The other columns
                // get 0 or the type's maximum or minimum value rather than null.
                match_item.SetMainModemRSSIValueNull();
                match_item.SetBackupModemRSSIValueNull();
                match_item.RSSIValue = 0;
                match_item.DecibelValue = 0;
                match_item.EvaluationValue = 0;
                match_item.LastConnectionTimeCounter = Int32.MaxValue;
                match_item.LastUpdateTimeSpan = TimeSpan.MaxValue;
                match_item.LastUpdateTime = DateTime.MinValue;

                dbTable.EndLoadData();

                // Commits the reset so the row is marked Unchanged, as in BulkUpdateCurrentValue.
                dbTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the last values.
        /// </summary>
        public static void BulkResetCurrentValues(Int32 networkDeviceNumber)
        {
            RuntimeDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                dbTable.BeginLoadData();

                // Matches on the network device only, so every child row of that device is reset.
                // If no row matches, nothing changes and nothing throws, unlike
                // ResetCurrentValues.
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                           select row;
                foreach (RuntimeDataSet.RFDeviceLinkQuality_StaticRow row in rows)
                {
                    // These values match ResetCurrentValues, and the two methods must be changed
                    // together so the getters see the same defaults.
                    row.SetMainModemRSSIValueNull();
                    row.SetBackupModemRSSIValueNull();
                    row.RSSIValue = 0;
                    row.DecibelValue = 0;
                    row.EvaluationValue = 0;
                    row.LastConnectionTimeCounter = Int32.MaxValue;
                    row.LastUpdateTimeSpan = TimeSpan.MaxValue;
                    row.LastUpdateTime = DateTime.MinValue;
                }
 
                dbTable.EndLoadData();

                dbTable.AcceptChanges();
            }
        }

        #endregion

        #region Methods : history

        /// <summary>
        /// Gets the values history.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns></returns>
        public static DataView GetValuesHistory(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            DataTable resultTable;

            HistoryDataSet.RFDeviceLinkQuality_StaticDataTable dbTable = DataManager.HistoryDataSet.RFDeviceLinkQuality_Static;
            lock (dbTable.Rows.SyncRoot)
            {
                var rows = from row in dbTable.AsEnumerable()
                           where row.NetworkDeviceNumber == networkDeviceNumber
                              && row.ChildDeviceNumber == childDeviceNumber
                           select row;
                // Copies the matching rows into a new DataTable while the lock is held. The
                // returned view can then be read and sorted without the lock, and later history
                // additions or clears do not change it.
                resultTable = rows.AsDataView().ToTable();
            }
            return resultTable.AsDataView();
        }

        /// <summary>
        /// Clears the values history.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        public static void ClearValuesHistory(Int32 networkDeviceNumber, Int32 childDeviceNumber)
        {
            // Removal is left to the history table's method; this method takes no lock itself.
            DataManager.HistoryDataSet.RFDeviceLinkQuality_Static.ClearChildDeviceRows(networkDeviceNumber, childDeviceNumber);
        }

        /// <summary>
        /// Clears the values history of all child devices.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        public static void BulkClearValuesHistory(Int32 networkDeviceNumber)
        {
            // Removes the history of every child of the network device through the table's method;
            // the runtime rows are not touched.
            DataManager.HistoryDataSet.RFDeviceLinkQuality_Static.ClearAllChildDeviceRows(networkDeviceNumber);
        }

        #endregion
    }
}
