/*
 * Reads and writes link quality readings for child devices, keyed by network device number and
 * child device number, in two shared tables reached through DataManager: a runtime table holding
 * the current row per device pair and a history table that gains a row per update. Getters lock
 * the runtime table's row collection, filter with LINQ and take the first match.
 * BulkUpdateCurrentValue overwrites current rows and appends history rows while holding both
 * locks. The history getter returns a view over a copy, so callers read it without holding the
 * lock. Resets and clears are passed on to methods of the typed tables.
 */
using GalraDor.WirelEx_Fire.Data.History;
using GalraDor.WirelEx_Fire.Data.Runtime;
using System;
using System.Data;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    public static class ChildDeviceLinkQualityManager_Dynamic
    {
        #region RUNTIME

        /// <summary>
        /// Returns null both when no row matches the pair and when the row's main modem RSSI column
        /// is null. A row last written by BulkUpdateCurrentValue from a backup modem reading has
        /// this column set to null.
        /// </summary>
        public static int? GetCurrentMainModemRSSIValue(int networkDeviceNumber, int childDeviceNumber)
        {
            int? r = null;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
            {
                // The query is deferred, so it is enumerated here inside the lock by Count and
                // again by First.
                var list = from row in dataTable.AsEnumerable() where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber) select row;
                if (list.Count() > 0)
                {
                    RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row = list.First();
                    if (!row.IsMainModemRSSIValueNull())
                        r = row.MainModemRSSIValue;
                }
            }
            return r;
        }

        /// <summary>
        /// Mirrors GetCurrentMainModemRSSIValue for the backup modem column, which is null after an
        /// update reported by the main modem.
        /// </summary>
        public static int? GetCurrentBackupModemRSSIValue(int networkDeviceNumber, int childDeviceNumber)
        {
            int? r = null;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
            {
                var list = from row in dataTable.AsEnumerable() where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber) select row;
                if (list.Count() > 0)
                {
                    RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row = list.First();
                    if (!row.IsBackupModemRSSIValueNull())
                        r = row.BackupModemRSSIValue;
                }
            }
            return r;
        }

        /// <summary>
        /// Unlike the nullable getters, First throws InvalidOperationException when no row matches
        /// the pair. Callers therefore need the runtime row to exist before calling.
        /// </summary>
        public static int GetCurrentRSSIValue(int networkDeviceNumber, int childDeviceNumber)
        {
            int r;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
                r = (from row in dataTable.AsEnumerable()
                     where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                     select row.RSSIValue).First();

            return r;
        }

        /// <summary>
        /// Same lookup and same exception on a missing row as GetCurrentRSSIValue, reading the
        /// decibel column.
        /// </summary>
        public static int GetCurrentDecibelValue(int networkDeviceNumber, int childDeviceNumber)
        {
            int r;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
                r = (from row in dataTable.AsEnumerable()
                     where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                     select row.DecibelValue).First();

            return r;
        }

        /// <summary>
        /// Same lookup and exception rule as GetCurrentRSSIValue, reading the evaluation column.
        /// </summary>
        public static int GetCurrentEvaluationValue(int networkDeviceNumber, int childDeviceNumber)
        {
            int r;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
                r = (from row in dataTable.AsEnumerable()
                     where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                     select row.EvaluationValue).First();

            return r;
        }

        /// <summary>
        /// Same lookup and exception rule, reading the counter stored by BulkUpdateCurrentValue.
        /// </summary>
        public static int GetLastConnectionTimeCounter(int networkDeviceNumber, int childDeviceNumber)
        {
            int r;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
                r = (from row in dataTable.AsEnumerable()
                     where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                     select row.LastConnectionTimeCounter).First();

            return r;
        }

        /// <summary>
        /// Same lookup and exception rule, returning the TimeSpan copied from the last reading, not
        /// the LastUpdateTime stamp.
        /// </summary>
        public static TimeSpan GetLastUpdateTimespan(int networkDeviceNumber, int childDeviceNumber)
        {
            TimeSpan r;

            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
                r = (from row in dataTable.AsEnumerable()
                     where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                     select row.LastUpdateTimeSpan).First();

            return r;
        }

        /// <summary>
        /// Applies a batch of readings. Each entry must already have a runtime row for its pair,
        /// because First throws otherwise and this method never adds runtime rows.
        /// </summary>
        public static void BulkUpdateCurrentValue(ChildDeviceLinkQualityData[] linkQualityDataList)
        {
            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable runtimeDataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable historyDataTable = DataManager.HistoryDataSet.ChildDeviceLinkQuality_Dynamic;

            // Taken once, so every runtime row and history row written by this batch carries the
            // same timestamp.
            DateTime now = DateTime.Now;

            // The runtime lock is taken before the history lock, and both stay held for the whole
            // batch.
            lock (runtimeDataTable.Rows.SyncRoot)
                lock (historyDataTable.Rows.SyncRoot)
                {
                    // BeginLoadData suspends notifications, index upkeep and constraint checks
                    // until EndLoadData, so they run once for the batch rather than per row.
                    runtimeDataTable.BeginLoadData();
                    historyDataTable.BeginLoadData();

                    foreach (var linkQualityData in linkQualityDataList)
                    {
                        var tList = from row in runtimeDataTable.AsEnumerable() where (row.NetworkDeviceNumber == linkQualityData.NetworkDeviceNumber && row.ChildDeviceNumber == linkQualityData.ChildDeviceNumber) select row;
                        RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow tRow = tList.First();

                        // Only the column of the modem that sent the reading keeps a value, and
                        // the other is set null. Example: IsMainModem true with RSSIValue -70
                        // gives MainModemRSSIValue -70, BackupModemRSSIValue null and RSSIValue
                        // -70.
                        if (linkQualityData.IsMainModem)
                        {
                            tRow.MainModemRSSIValue = linkQualityData.RSSIValue;
                            tRow.SetBackupModemRSSIValueNull();
                        }
                        else
                        {
                            tRow.SetMainModemRSSIValueNull();
                            tRow.BackupModemRSSIValue = linkQualityData.RSSIValue;
                        }

                        tRow.RSSIValue = linkQualityData.RSSIValue;
                        tRow.DecibelValue = linkQualityData.DecibelValue;
                        tRow.EvaluationValue = linkQualityData.EvaluationValue;
                        tRow.LastConnectionTimeCounter = linkQualityData.LastConnectionTimeCounter;
                        tRow.LastUpdateTimeSpan = linkQualityData.LastUpdateTimeSpan;
                        tRow.LastUpdateTime = now;

                        // The history row copies values from the just-updated runtime row, not
                        // from the input, and only the reporting modem's RSSI column is assigned.
                        HistoryDataSet.ChildDeviceLinkQuality_DynamicRow hRow = historyDataTable.NewDeviceRow(linkQualityData.NetworkDeviceNumber, linkQualityData.ChildDeviceNumber, now);

                        if (linkQualityData.IsMainModem)
                            hRow.MainModemRSSIValue = tRow.MainModemRSSIValue;
                        else
                            hRow.BackupModemRSSIValue = tRow.BackupModemRSSIValue;

                        hRow.RSSIValue = tRow.RSSIValue;
                        hRow.DecibelValue = tRow.DecibelValue;
                        hRow.EvaluationValue = tRow.EvaluationValue;

                        historyDataTable.Rows.Add(hRow);
                    }

                    runtimeDataTable.EndLoadData();
                    historyDataTable.EndLoadData();

                    // AcceptChanges turns the modified runtime rows and added history rows into
                    // Unchanged rows, committing the batch in both tables.
                    runtimeDataTable.AcceptChanges();
                    historyDataTable.AcceptChanges();
                }
        }

        /// <summary>
        /// Passed on to the typed runtime table, and no lock is taken in this method.
        /// </summary>
        public static void ResetCurrentValues(int networkDeviceNumber, int childDeviceNumber)
        {
            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            dataTable.ResetChildDeviceValues(networkDeviceNumber, childDeviceNumber);
        }

        /// <summary>
        /// Passed on to the typed runtime table keyed only by network device number, and no lock is
        /// taken here.
        /// </summary>
        public static void BulkResetCurrentValues(int networkDeviceNumber)
        {
            RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.RuntimeDataSet.ChildDeviceLinkQuality_Dynamic;
            dataTable.ResetNetworkDeviceValues(networkDeviceNumber);
        }

        #endregion RUNTIME

        #region HISTORY

        /// <summary>
        /// Filters the pair's history rows under the lock and copies them with ToTable. The
        /// returned view therefore sits over a new table that later changes to the shared history
        /// table do not touch. When nothing matches, the view is empty.
        /// </summary>
        public static DataView GetValuesHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            DataTable r;

            HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.HistoryDataSet.ChildDeviceLinkQuality_Dynamic;
            lock (dataTable.Rows.SyncRoot)
            {
                var ret = from row in dataTable.AsEnumerable()
                          where (row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber)
                          select row;

                r = ret.AsDataView().ToTable();
            }

            return r.AsDataView();
        }

        /// <summary>
        /// Row removal is done by the typed history table, and no lock is taken here.
        /// </summary>
        public static void ClearValuesHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.HistoryDataSet.ChildDeviceLinkQuality_Dynamic;
            dataTable.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
        }

        /// <summary>
        /// Like ClearValuesHistory but keyed only by network device number, handled by the typed
        /// table's ClearAllDeviceRows.
        /// </summary>
        public static void BulkClearValuesHistory(int networkDeviceNumber)
        {
            HistoryDataSet.ChildDeviceLinkQuality_DynamicDataTable dataTable = DataManager.HistoryDataSet.ChildDeviceLinkQuality_Dynamic;
            dataTable.ClearAllDeviceRows(networkDeviceNumber);
        }

        #endregion HISTORY
    }
}
