/*
 * Keeps status flags for each child device in a shared runtime table and records each change as a
 * timestamped row in a matching history table. Every lookup matches on the network device number
 * and child device number and takes the first hit, so a pair with no runtime row makes First throw
 * InvalidOperationException. Writers lock the runtime table's row collection before the history
 * table's, change rows inside those locks, and commit with AcceptChanges so rows end Unchanged.
 * Reset and history clearing are handed to methods on the typed tables.
 */
using System;
using System.Linq;
using System.Data;

using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.History;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    public static class ChildDeviceStatusManager
    {
        /// <summary>
        /// Returns the flags of the pair's runtime row, read under the runtime row lock so a
        /// concurrent writer cannot change the row mid-read.
        /// </summary>
        public static FChildDeviceStatusFlags GetCurrentStatus(int networkDeviceNumber, int childDeviceNumber)
        {
            var tDataTable = DataManager.RuntimeDataSet.ChildDeviceStatus;
            lock (tDataTable.Rows.SyncRoot)
            {
                var tRowTable = from row in tDataTable.AsEnumerable()
                                where
                                    row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber
                                select row;

                return tRowTable.First().GetStatusFlags();
            }
        }

        /// <summary>
        /// Applies the clear mask, then the set mask, to one runtime row, then appends a history
        /// row with the same timestamp. Because clearing runs first, a flag in both masks is
        /// handled by the set call last. The runtime lock is released before the history lock is
        /// taken.
        /// </summary>
        public static void UpdateCurrentStatus(int networkDeviceNumber, int childDeviceNumber, FChildDeviceStatusFlags setFlags, FChildDeviceStatusFlags clearFlags)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.ChildDeviceStatus;
            var tDataTable_History = DataManager.HistoryDataSet.ChildDeviceStatus;
            var tUpdateTime = DateTime.Now;
            RuntimeDataSet.ChildDeviceStatusRow tRow_Runtime;

            lock (tDataTable_Runtime.Rows.SyncRoot)
            {
                tDataTable_Runtime.BeginLoadData();

                var tRowTable_Runtime = from row in tDataTable_Runtime.AsEnumerable()
                                        where
                                            row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber
                                        select row;

                tRow_Runtime = tRowTable_Runtime.First();

                tRow_Runtime.ClearStatusFlags(clearFlags);
                tRow_Runtime.SetStatusFlags(setFlags);
                tRow_Runtime.LastUpdateTime = tUpdateTime;

                tDataTable_Runtime.EndLoadData();
                tDataTable_Runtime.AcceptChanges();
            }

            lock (tDataTable_History.Rows.SyncRoot)
            {
                tDataTable_History.BeginLoadData();

                var tRow_History = tDataTable_History.NewDeviceRow(networkDeviceNumber, childDeviceNumber, tUpdateTime);
                // UpdateValues copies from the runtime row as it stands after the flag changes, so
                // history records the resulting state rather than the masks.
                tRow_History.UpdateValues(tRow_Runtime);
                tDataTable_History.Rows.Add(tRow_History);

                tDataTable_History.EndLoadData();
                tDataTable_History.AcceptChanges();
            }
        }

        /// <summary>
        /// Applies a batch under both locks at once, runtime first, with one shared timestamp. Each
        /// record goes through SetStatusFlags only, with no clear step. A record whose pair has no
        /// runtime row throws from First partway through, before EndLoadData and AcceptChanges run;
        /// an empty array just commits both tables unchanged.
        /// </summary>
        public static void BulkSetCurrentStatus(ChildDeviceStatusData[] statusDataList)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.ChildDeviceStatus;
            var tDataTable_History = DataManager.HistoryDataSet.ChildDeviceStatus;
            var tUpdateTime = DateTime.Now;

            lock (tDataTable_Runtime.Rows.SyncRoot)
            {
                lock (tDataTable_History.Rows.SyncRoot)
                {
                    tDataTable_Runtime.BeginLoadData();
                    tDataTable_History.BeginLoadData();

                    foreach (var statusData in statusDataList)
                    {
                        var tRowTable_Runtime = from row in tDataTable_Runtime.AsEnumerable()
                                                where
                                                    row.NetworkDeviceNumber == statusData.NetworkDeviceNumber && row.ChildDeviceNumber == statusData.ChildDeviceNumber
                                                select row;

                        var tRow_Runtime = tRowTable_Runtime.First();

                        tRow_Runtime.SetStatusFlags(statusData.StatusFlags);
                        tRow_Runtime.LastUpdateTime = tUpdateTime;

                        var tRow_History = tDataTable_History.NewDeviceRow(statusData.NetworkDeviceNumber, statusData.ChildDeviceNumber, tUpdateTime);
                        tRow_History.UpdateValues(tRow_Runtime);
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
        /// Delegates to the runtime table's reset for one pair; BulkResetCurrentStatus below passes
        /// only a network device number to ResetNetworkDeviceValues.
        /// </summary>
        public static void ResetCurrentStatus(int networkDeviceNumber, int childDeviceNumber)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.ChildDeviceStatus;
            tDataTable_Runtime.ResetChildDeviceValues(networkDeviceNumber, childDeviceNumber);
        }

        public static void BulkResetCurrentStatus(int networkDeviceNumber)
        {
            var tDataTable_Runtime = DataManager.RuntimeDataSet.ChildDeviceStatus;
            tDataTable_Runtime.ResetNetworkDeviceValues(networkDeviceNumber);
        }

        public static DataView GetStatusHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            var tDataTable_History = DataManager.HistoryDataSet.ChildDeviceStatus;
            lock (tDataTable_History.Rows.SyncRoot)
            {
                var tRowTable_History = from row in tDataTable_History
                                        where
                                            row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber
                                        select row;

                // ToTable copies the matching rows into a new DataTable, so the returned view
                // shares no rows with the history table and stays readable after the lock is
                // released; no match yields an empty view.
                return tRowTable_History.AsDataView().ToTable().AsDataView();
            }
        }

        public static void ClearStatusHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            var tDataTable_History = DataManager.HistoryDataSet.ChildDeviceStatus;
            tDataTable_History.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
        }
    }
}
