/*
 * Tracks, for each network device, its current parent device and an evaluation value toward other
 * devices, in a shared runtime table backed by a history table. Lookups match on the network
 * device number and take the first row, so an unknown number makes First throw
 * InvalidOperationException. Batch writers hold the runtime row lock, plus the history lock when
 * writing history, and finish with EndLoadData and AcceptChanges. Resets and history clearing are
 * delegated to the typed tables.
 */
using System;
using System.Linq;
using System.Data;

using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.History;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    public static class NetworkDeviceLinkQualityManager_Dynamic
    {
        /// <summary>
        /// The query projects straight to the parent number, so only an int leaves the lock.
        /// </summary>
        public static int GetCurrentParentNetworkDeviceNumber(int networkDeviceNumber)
        {
            var tDataTable = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            lock (tDataTable.Rows.SyncRoot)
            {
                var tRowTable = from row in tDataTable.AsEnumerable()
                                where
                                    row.NetworkDeviceNumber == networkDeviceNumber
                                select row.ParentNetworkDeviceNumber;

                return tRowTable.First();
            }
        }

        /// <summary>
        /// Returns 0 without touching the table when ConnectedNetworkDeviceManager.IsConnected is
        /// false. Otherwise the first device's row is asked for its value toward the second device;
        /// a null result also yields 0, and a non-null one is cast to int.
        /// </summary>
        public static int GetCurrentEvaluationValue(int firstNetworkDeviceNumber, int secondNetworkDeviceNumber)
        {
            var rValue = 0;
            if (!ConnectedNetworkDeviceManager.IsConnected) return 0;

            var tDataTable = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            lock (tDataTable.Rows.SyncRoot)
            {
                var tRowTable = from row in tDataTable.AsEnumerable()
                                where row.NetworkDeviceNumber == firstNetworkDeviceNumber
                                select row.GetEvaluationValue(secondNetworkDeviceNumber);

                var tRow = tRowTable.First();
                if (tRow != null)
                {
                    rValue = (int)tRow;
                }
            }
            return rValue;
        }

        /// <summary>
        /// Sets each listed device's parent under one lock and commits once at the end. Unlike
        /// BulkUpdateCurrentValue, each row reads DateTime.Now on its own, so timestamps within one
        /// batch can differ slightly.
        /// </summary>
        public static void BulkUpdateCurrentParentNetworkDeviceNumber(NetworkDeviceParentData[] parentDataList)
        {
            var tDataTable = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            lock (tDataTable.Rows.SyncRoot)
            {
                tDataTable.BeginLoadData();
                foreach (var parentData in parentDataList)
                {
                    var tRowTable = from row in tDataTable.AsEnumerable()
                                    where
                                        row.NetworkDeviceNumber == parentData.CurrentNetworkDeviceNumber
                                    select row;

                    var tRow = tRowTable.First();

                    tRow.ParentNetworkDeviceNumber = parentData.ParentNetworkDeviceNumber;
                    tRow.LastUpdateTime = DateTime.Now;
                }
                tDataTable.EndLoadData();
                tDataTable.AcceptChanges();
            }
        }


        /// <summary>
        /// Stores each value on both devices' runtime rows so lookups from either side agree: a
        /// record with first 3, second 7 and value 42 gives row 3 the value 42 toward 7 and row 7
        /// the value 42 toward 3. One timestamp covers the batch, and the history row is created
        /// for the first device number only.
        /// </summary>
        public static void BulkUpdateCurrentValue(NetworkDeviceLinkQualityData_Dynamic[] linkQualityDataList)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            var tDataTable_History = DataManager.HistoryDataSet.NetworkDeviceLinkQuality_Dynamic;
            var tUpdateTime = DateTime.Now;

            // Locks go runtime first, then history, the same order
            // ChildDeviceStatusManager.BulkSetCurrentStatus uses, so these writers never take them
            // in opposite order.
            lock (tDataTable_Runtime.Rows.SyncRoot)
            {
                lock (tDataTable_History.Rows.SyncRoot)
                {
                    tDataTable_Runtime.BeginLoadData();
                    tDataTable_History.BeginLoadData();

                    foreach (var linkQualityData in linkQualityDataList)
                    {
                        var tRowTable_Runtime_First = from row in tDataTable_Runtime.AsEnumerable()
                                                      where
                                                          row.NetworkDeviceNumber == linkQualityData.FirstNetworkDeviceNumber
                                                      select row;
                        var tRow_Runtime_First = tRowTable_Runtime_First.First();
                        tRow_Runtime_First.SetEvaluationValue(linkQualityData.SecondNetworkDeviceNumber, linkQualityData.EvaluationValue);
                        tRow_Runtime_First.LastUpdateTime = tUpdateTime;

                        var tRowTable_Runtime_Second = from row in tDataTable_Runtime.AsEnumerable()
                                                       where
                                                           row.NetworkDeviceNumber == linkQualityData.SecondNetworkDeviceNumber
                                                       select row;
                        var tRow_Runtime_Second = tRowTable_Runtime_Second.First();
                        tRow_Runtime_Second.SetEvaluationValue(linkQualityData.FirstNetworkDeviceNumber, linkQualityData.EvaluationValue);
                        tRow_Runtime_Second.LastUpdateTime = tUpdateTime;


                        var tRow_History = tDataTable_History.NewDeviceRow(linkQualityData.FirstNetworkDeviceNumber, tUpdateTime);
                        tRow_History.EvaluationValue = linkQualityData.EvaluationValue;
                        tDataTable_History.Rows.Add(tRow_History);
                    }
                    tDataTable_Runtime.EndLoadData();
                    tDataTable_History.EndLoadData();

                    tDataTable_Runtime.AcceptChanges();
                    tDataTable_History.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Resets one device through the runtime table's own method; BulkResetCurrentValues calls
        /// ResetSystemValues, which takes no device argument.
        /// </summary>
        public static void ResetCurrentValues(int networkDeviceNumber)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            tDataTable_Runtime.ResetNetworkDeviceValues(networkDeviceNumber);
        }

        public static void BulkResetCurrentValues()
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.NetworkDeviceLinkQuality_Dynamic;
            tDataTable_Runtime.ResetSystemValues();
        }

        public static DataView GetValuesHistory(int networkDeviceNumber)
        {
            var tDataTable_History = DataManager.HistoryDataSet.NetworkDeviceLinkQuality_Dynamic;
            lock (tDataTable_History.Rows.SyncRoot)
            {
                var tRowTable_History = from row in tDataTable_History
                                        where
                                            row.NetworkDeviceNumber == networkDeviceNumber
                                        select row;

                // ToTable copies the matching history rows into a new table, so the returned view
                // is detached from the shared table and can be read after the lock is released.
                return tRowTable_History.AsDataView().ToTable().AsDataView();
            }
        }

        /// <summary>
        /// Removes one device's history rows via ClearDeviceRows; BulkClearValuesHistory calls
        /// ClearAllDeviceRows instead.
        /// </summary>
        public static void ClearValuesHistory(int networkDeviceNumber)
        {
            var tDataTable_History = DataManager.HistoryDataSet.NetworkDeviceLinkQuality_Dynamic;
            tDataTable_History.ClearDeviceRows(networkDeviceNumber);
        }

        public static void BulkClearValuesHistory()
        {
            var tDataTable_History = DataManager.HistoryDataSet.NetworkDeviceLinkQuality_Dynamic;
            tDataTable_History.ClearAllDeviceRows();
        }
    }
}
