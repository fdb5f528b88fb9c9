/*
 * Keeps one runtime status row per child device, identified by network device number and child
 * device number, in a ChildDeviceStatusDataTable. Each method locks on the table's Rows.SyncRoot
 * and runs inside BeginLoadData and EndLoadData. On success it calls AcceptChanges last, so the
 * table holds only committed rows afterwards. New rows and every reset go through the row's
 * ResetValues, so a reset row has the same status as a fresh one.
 */
using System;
using System.Data;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
    public static class ChildDeviceStatusDataTable_Extensions
    {
        /// <summary>
        /// Adds a status row for the pair, throwing DuplicateNameException when the pair is already
        /// present; in that case the table is left unchanged.
        /// </summary>
        public static void AddDeviceRow(
            this RuntimeDataSet.ChildDeviceStatusDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // check duplicate
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceStatusRow> rows =
                    from RuntimeDataSet.ChildDeviceStatusRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // The duplicate test looks at the pair only, so the same child number under a
                // different network device is allowed.
                if (rows.Count() > 0)
                {
                    // Restores normal table mode before the exception escapes; the lock statement
                    // releases the lock on the way out.
                    table.EndLoadData();
                    throw new DuplicateNameException();
                }

                // add
                RuntimeDataSet.ChildDeviceStatusRow childDeviceAnalogValuesRow = table.NewChildDeviceStatusRow();

                childDeviceAnalogValuesRow.NetworkDeviceNumber = networkDeviceNumber;
                childDeviceAnalogValuesRow.ChildDeviceNumber = childDeviceNumber;
                
                // Called on the new row before it joins the table, so the row is added with reset
                // status.
                childDeviceAnalogValuesRow.ResetValues();

                table.Rows.Add(childDeviceAnalogValuesRow);

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Deletes every status row for the pair and commits; a pair with no row is ignored without
        /// error.
        /// </summary>
        public static void RemoveDeviceRow(
            this RuntimeDataSet.ChildDeviceStatusDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceStatusRow> rows =
                    from RuntimeDataSet.ChildDeviceStatusRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // remove
                foreach (RuntimeDataSet.ChildDeviceStatusRow row in rows)
                {
                    // Delete marks an accepted row as Deleted, and the row leaves the table only
                    // at AcceptChanges.
                    row.Delete();
                }

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets only the first matching row, which AddDeviceRow keeps unique per pair.
        /// </summary>
        public static void ResetChildDeviceValues(
            this RuntimeDataSet.ChildDeviceStatusDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceStatusRow> rows =
                    from RuntimeDataSet.ChildDeviceStatusRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // First throws InvalidOperationException if the pair has no row; the finally ends
                // load mode, and the exception then bypasses AcceptChanges.
                try
                {
                    rows.First().ResetValues();
                }
                finally
                {
                    // reset
                    table.EndLoadData();
                }
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the status of all child rows under one network device; a number with no rows
        /// changes nothing.
        /// </summary>
        public static void ResetNetworkDeviceValues(
            this RuntimeDataSet.ChildDeviceStatusDataTable table,
            int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceStatusRow> rows =
                    from RuntimeDataSet.ChildDeviceStatusRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber
                    select row;

                foreach (RuntimeDataSet.ChildDeviceStatusRow row in rows)
                    row.ResetValues();

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the status of every row in the table.
        /// </summary>
        public static void ResetSystemValues(
            this RuntimeDataSet.ChildDeviceStatusDataTable table)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // do
                foreach (RuntimeDataSet.ChildDeviceStatusRow row in table.Rows)
                {
                    row.ResetValues();
                }

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }
    }
}
