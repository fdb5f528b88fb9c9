/*
 * Keeps one runtime link-quality row per child device, keyed by network device number and child
 * device number, in a ChildDeviceLinkQuality_DynamicDataTable. Every method locks the table's
 * Rows.SyncRoot and brackets its changes with BeginLoadData and EndLoadData. On success it
 * finishes with AcceptChanges, so callers see no pending row states once a call returns. The add
 * method and all three reset methods set the link values through the row's ResetValues, so a new
 * row and a reset row look alike.
 */
using System;
using System.Data;
using System.Linq;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
    public static class ChildDeviceLinkQuality_DynamicDataTable_Extensions
    {
        /// <summary>
        /// Adds a row for the pair with reset link values, or throws DuplicateNameException if one
        /// already exists. For example, a second call with (1, 7) throws and adds nothing.
        /// </summary>
        public static void AddDeviceRow(
            this RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // check duplicate
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow> rows =
                    from RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // Any matching row at all, not only more than one, blocks the add.
                if (rows.Count() > 0)
                {
                    // Leaves load mode before throwing, so notifications, index upkeep and
                    // constraints are back on for the next caller.
                    table.EndLoadData();
                    throw new DuplicateNameException();
                }

                // add
                RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow accDeviceAnalogValuesRow = table.NewChildDeviceLinkQuality_DynamicRow();

                accDeviceAnalogValuesRow.NetworkDeviceNumber = networkDeviceNumber;
                accDeviceAnalogValuesRow.ChildDeviceNumber = childDeviceNumber;
                
                // Values are reset on the detached row, before Rows.Add makes it part of the
                // table.
                accDeviceAnalogValuesRow.ResetValues();

                table.Rows.Add(accDeviceAnalogValuesRow);

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Deletes all rows with this pair; when none match, the method only commits.
        /// </summary>
        public static void RemoveDeviceRow(
            this RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow> rows =
                    from RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // remove
                foreach (RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in rows)
                {
                    // An accepted row is only marked Deleted here and is dropped from the table by
                    // the AcceptChanges below.
                    row.Delete();
                }

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the link values of the first row for the pair; AddDeviceRow keeps that to at most
        /// one row.
        /// </summary>
        public static void ResetChildDeviceValues(
            this RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable table,
            int networkDeviceNumber,
            int childDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow> rows =
                    from RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber &&
                          row.ChildDeviceNumber == childDeviceNumber
                    select row;

                // With no matching row, First throws InvalidOperationException; the finally still
                // calls EndLoadData, and AcceptChanges is skipped.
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
        /// Resets every child row under one network device number; a number with no rows resets
        /// nothing.
        /// </summary>
        public static void ResetNetworkDeviceValues(
            this RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable table,
            int networkDeviceNumber)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // find
                EnumerableRowCollection<RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow> rows =
                    from RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in table.AsEnumerable()
                    where row.NetworkDeviceNumber == networkDeviceNumber
                    select row;

                foreach (RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in rows)
                    row.ResetValues();

                // reset
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        /// <summary>
        /// Resets the link values of all rows in the table.
        /// </summary>
        public static void ResetSystemValues(
            this RuntimeDataSet.ChildDeviceLinkQuality_DynamicDataTable table)
        {
            lock (table.Rows.SyncRoot)
            {
                // init
                table.BeginLoadData();

                // do
                foreach (RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row in table.Rows)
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
