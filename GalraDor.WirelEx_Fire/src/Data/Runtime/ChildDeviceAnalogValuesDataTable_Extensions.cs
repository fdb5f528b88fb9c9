/*
 * Keeps one runtime row of analog readings per child device, keyed by the pair of network device
 * number and child device number, in a shared ChildDeviceAnalogValuesDataTable. Each method locks
 * the table's Rows.SyncRoot and wraps its work in BeginLoadData and EndLoadData. On success it
 * ends with AcceptChanges, so the rows are committed after every call. Adding a row and all three
 * kinds of reset (one pair, one network device, the whole table) clear the readings through the
 * row's ResetValues. A newly added row and a reset row therefore hold the same values.
 */
using System;
using System.Data;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
    public static class ChildDeviceAnalogValuesDataTable_Extensions
    {
        /// <summary>
        /// Throws DuplicateNameException when a row for the same pair already exists; otherwise
        /// adds one row with cleared readings. For example, calling it twice with (2, 5) adds the
        /// row once and throws on the second call, leaving the table unchanged.
        /// </summary>
        public static void AddDeviceRow(
            this RuntimeDataSet.ChildDeviceAnalogValuesDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // check duplicate
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceAnalogValuesRow> rows =
                    from RuntimeDataSet.ChildDeviceAnalogValuesRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // Count enumerates the whole filtered query, and any match at all counts as a
                // duplicate.
                if (rows.Count() > 0)
                {
                    // EndLoadData runs before the throw so the table does not stay in load mode;
                    // the lock is released as the exception leaves the lock block.
                    table.EndLoadData();
                    throw new DuplicateNameException();
                }

                // add
                RuntimeDataSet.ChildDeviceAnalogValuesRow childDeviceAnalogValuesRow = table.NewChildDeviceAnalogValuesRow();

                childDeviceAnalogValuesRow.NetworkDeviceNumber = networkDeviceNumber;
                childDeviceAnalogValuesRow.ChildDeviceNumber = childDeviceNumber;
                
                // Readings are cleared before Rows.Add, so the row enters the table already
                // holding the reset values.
                childDeviceAnalogValuesRow.ResetValues();

                table.Rows.Add(childDeviceAnalogValuesRow);

                // reset
                table.EndLoadData();
                // Commits the added row so it is no longer reported as a pending addition.
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Removes every row matching the pair; a pair with no row is not an error and leaves the
        /// table as it is.
        /// </summary>
        public static void RemoveDeviceRow(
            this RuntimeDataSet.ChildDeviceAnalogValuesDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceAnalogValuesRow> rows =
                    from RuntimeDataSet.ChildDeviceAnalogValuesRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // remove
                foreach (RuntimeDataSet.ChildDeviceAnalogValuesRow row in rows)
                {
                    // For a row already accepted, Delete only marks it Deleted; the AcceptChanges
                    // below then takes it out of the table.
                    row.Delete();
                }

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets only the first row for the pair, which is the only one when rows come from
        /// AddDeviceRow.
        /// </summary>
        public static void ResetValues(
            this RuntimeDataSet.ChildDeviceAnalogValuesDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceAnalogValuesRow> rows =
                    from RuntimeDataSet.ChildDeviceAnalogValuesRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // First throws InvalidOperationException when no row matches; the finally still
                // ends load mode, but the exception skips the AcceptChanges below.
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
        /// Resets every row of one network device, whatever its child number; a number with no rows
        /// does nothing.
        /// </summary>
        public static void BulkResetValues(
            this RuntimeDataSet.ChildDeviceAnalogValuesDataTable table,
            int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceAnalogValuesRow> rows =
                    from RuntimeDataSet.ChildDeviceAnalogValuesRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber
                    select row;

                foreach (RuntimeDataSet.ChildDeviceAnalogValuesRow row in rows)
                    row.ResetValues();

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the readings of every row in the table, across all network devices.
        /// </summary>
        public static void ResetSystemValues(
            this RuntimeDataSet.ChildDeviceAnalogValuesDataTable table)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // do
                foreach (RuntimeDataSet.ChildDeviceAnalogValuesRow row in table.Rows)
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
