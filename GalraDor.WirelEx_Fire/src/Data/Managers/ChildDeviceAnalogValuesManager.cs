using System;
using System.Data;
using System.Linq;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.History;
using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    /// <summary>
    /// Static access to the per-device analog readings held in DataManager's runtime table (latest
    /// values) and history table (one row per update). Each table is guarded by locking its
    /// Rows.SyncRoot.
    /// </summary>
    public static class ChildDeviceAnalogValuesManager
    {
        /// <summary>
        /// Retrieves the smoke value for the specified child device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns>The smoke value for the the specified child device. Returns a null if the value is not found or not present.</returns>
        public static int? GetCurrentSmokeValue(int networkDeviceNumber, int childDeviceNumber)
        {
            // Fetch the item from the ChildDeviceAnalogValues table in the runtime data set.
            var rtChildDeviceAnalogValues = DataManager.RuntimeDataSet.ChildDeviceAnalogValues;

            // ThreadLock.
            lock (rtChildDeviceAnalogValues.Rows.SyncRoot)
            {
                // The query is lazy. Count() and First() each enumerate it, so both must stay
                // inside the lock.
                var matchingRecords = rtChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber);

                // This returns null both when the device has no row and when the field is DBNull.
                // Callers can't tell the two apart.
                if (matchingRecords.Count() > 0)
                {
                    var matchingRecord = matchingRecords.First();

                    if (!matchingRecord.IsSmokeValueNull())
                    {
                        return matchingRecord.SmokeValue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves the temperature value for the specified child device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns>The temperature value for the the specified child device. Returns a null if the value is not found or not present.</returns>
        public static int? GetCurrentTemperatureValue(int networkDeviceNumber, int childDeviceNumber)
        {
            // Fetch the item from the ChildDeviceAnalogValues table in the runtime data set.
            var rtChildDeviceAnalogValues = DataManager.RuntimeDataSet.ChildDeviceAnalogValues;

            // ThreadLock.
            lock (rtChildDeviceAnalogValues.Rows.SyncRoot)
            {
                var matchingRecords = rtChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber);

                if (matchingRecords.Count() > 0)
                {
                    var matchingRecord = matchingRecords.First();

                    if (!matchingRecord.IsTemperatureValueNull())
                    {
                        return matchingRecord.TemperatureValue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves the contamination value for the specified child device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        /// <returns>The contamination value for the the specified child device. Returns a null if the value is not found or not present.</returns>
        public static int? GetCurrentContaminationValue(int networkDeviceNumber, int childDeviceNumber)
        {
            // Fetch the item from the ChildDeviceAnalogValues table in the runtime data set.
            var rtChildDeviceAnalogValues = DataManager.RuntimeDataSet.ChildDeviceAnalogValues;

            // ThreadLock.
            lock (rtChildDeviceAnalogValues.Rows.SyncRoot)
            {
                var matchingRecords = rtChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber);

                if (matchingRecords.Count() > 0)
                {
                    var matchingRecord = matchingRecords.First();

                    if (!matchingRecord.IsContaminationValueNull())
                    {
                        return matchingRecord.ContaminationValue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Updates the current analog values for the specified child device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number for the device to associate with the record.</param>
        /// <param name="childDeviceNumber">The device number to associate with the record.</param>
        /// <param name="smokeValue">The smoke value for the child device.</param>
        /// <param name="temperatureValue">The temperature value for the child device.</param>
        /// <param name="contaminationValue">The contamination value for the child device.</param>
        /// <param name="lastConnectionTimeCounter">The last connection time counter provided by the child device. Last value when last communicated with parent device.</param>
        public static void UpdateCurrentValues(int networkDeviceNumber, int childDeviceNumber, int? smokeValue, int? temperatureValue, int? contaminationValue, int lastConnectionTimeCounter)
        {
            // Fetch the item from the ChildDeviceAnalogValues tables in the runtime and history data sets.
            var rtChildDeviceAnalogValues = DataManager.RuntimeDataSet.ChildDeviceAnalogValues;
            var htChildDeviceAnalogValues = DataManager.HistoryDataSet.ChildDeviceAnalogValues;

            // A single timestamp, taken before locking, is shared by the runtime row and its
            // history row, which lets the two be matched by time.
            DateTime updateTime = DateTime.Now;
            RuntimeDataSet.ChildDeviceAnalogValuesRow updatedRecord;
            HistoryDataSet.ChildDeviceAnalogValuesRow historyRecord;

            ChildDevice childDevice = SagittariusSystemManager.Instance.GetChildDevice(networkDeviceNumber, childDeviceNumber);
            ChildDeviceData data = ChildDeviceUtils.GetData(childDevice);

            // Devices that support no analog values get neither a runtime change nor a history
            // entry.
            if (data.SupportedAnalogValues != FSupportedAnalogValues.None)
            {
                // ThreadLock.
                lock (rtChildDeviceAnalogValues.Rows.SyncRoot)
                {
                    rtChildDeviceAnalogValues.BeginLoadData();

                    var matchingRecords = rtChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber);
                    // First() throws InvalidOperationException when no runtime row exists for the
                    // device. A row must therefore already be present before any update arrives.
                    // Only the first match is written if duplicates exist.
                    updatedRecord = matchingRecords.First();
                    if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Smoke))
                    {
                        // A null reading leaves the stored value untouched, so the row keeps the
                        // last known reading. Readings for types the device doesn't support are
                        // dropped even when present.
                        if (smokeValue.HasValue)
                        {
                            updatedRecord.SmokeValue = smokeValue.Value;
                        }
                    }
                    if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Equation) || data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Table))
                    {
                        if (temperatureValue.HasValue)
                        {
                            // When both temperature flags are set, the table lookup takes
                            // precedence and the equation is never applied.
                            if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Table))
                            {
                                // The device parameter bits under mask 6 pick the table. Only the
                                // pattern 4 selects the high table, and 0, 2 or 6 fall back to the
                                // normal one. The raw value is used directly as the table index.
                                if ((childDevice.Parameters & 6u) == 4u)
                                {
                                    updatedRecord.TemperatureValue = AnalogValueUtils.HighTemperatureTable[temperatureValue.Value];
                                }
                                else
                                {
                                    updatedRecord.TemperatureValue = AnalogValueUtils.TemperatureTable[temperatureValue.Value];
                                }
                            }
                            else if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Equation))
                            {
                                updatedRecord.TemperatureValue = AnalogValueUtils.ComputeRealTemperatureEquation(temperatureValue.Value);
                            }
                        }
                    }
                    if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_128) || data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_192))
                    {
                        if (contaminationValue.HasValue)
                        {
                            if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_128))
                            {
                                // This scales the raw reading to a percentage, where a raw 128 is
                                // 100. Multiplying before dividing keeps precision, and integer
                                // division truncates, so a raw 100 gives 78 rather than 78.125.
                                // Contamination_128 is tested first, so it wins if both flags are
                                // set.
                                updatedRecord.ContaminationValue = 100 * contaminationValue.Value / 128;
                            }
                            else if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_192))
                            {
                                // The same scaling on a 192 base. A raw 96 gives 50 and a raw 100
                                // gives 52.
                                updatedRecord.ContaminationValue = 100 * contaminationValue.Value / 192;
                            }
                        }
                    }

                    // The connection counter and update time are refreshed even when no readings
                    // were supplied, so LastUpdateTime marks the last message rather than the last
                    // value change.
                    updatedRecord.LastConnectionTimeCounter = lastConnectionTimeCounter;
                    // The counter is counted in steps of 4 seconds. For example, a counter of 15
                    // gives 60 seconds (15 * 4 * 10,000,000 ticks). The 4L makes the product a
                    // long, so large counters don't overflow int arithmetic.
                    updatedRecord.LastUpdateTimeSpan = new TimeSpan(lastConnectionTimeCounter * 4L * TimeSpan.TicksPerSecond);
                    updatedRecord.LastUpdateTime = updateTime;

                    rtChildDeviceAnalogValues.EndLoadData();
                    // AcceptChanges commits the edit, so the runtime row is not left marked as
                    // modified.
                    rtChildDeviceAnalogValues.AcceptChanges();
                }

                // ThreadLock.
                lock (htChildDeviceAnalogValues.Rows.SyncRoot)
                {
                    htChildDeviceAnalogValues.BeginLoadData();

                    historyRecord = htChildDeviceAnalogValues.NewDeviceRow(networkDeviceNumber, childDeviceNumber, updateTime);
                    // The history row copies from the runtime row after conversion. It therefore
                    // holds converted units, plus the previous values of any fields this update
                    // left unchanged.
                    historyRecord.UpdateValues(updatedRecord);

                    htChildDeviceAnalogValues.Rows.Add(historyRecord);

                    htChildDeviceAnalogValues.EndLoadData();
                    htChildDeviceAnalogValues.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Bulk updates the current analog values for the specified child devices.
        /// </summary>
        /// <param name="analogValueDataList">The analog values of the child devices to update.</param>
        public static void BulkUpdateCurrentValues(ChildDeviceAnalogValueData[] analogValueDataList)
        {
            // Fetch the item from the ChildDeviceAnalogValues tables in the runtime and history data sets.
            var rtChildDeviceAnalogValues = DataManager.RuntimeDataSet.ChildDeviceAnalogValues;
            var htChildDeviceAnalogValues = DataManager.HistoryDataSet.ChildDeviceAnalogValues;

            // Every device in the batch gets the same timestamp, and each one adds its own history
            // row under it.
            DateTime updateTime = DateTime.Now;

            // ThreadLock.
            lock (rtChildDeviceAnalogValues.Rows.SyncRoot)
            {
                // The runtime table is always locked before the history table. Any other code that
                // holds both locks must take them in this same order, or the two paths can
                // deadlock.
                lock (htChildDeviceAnalogValues.Rows.SyncRoot)
                {
                    // BeginLoadData suspends notifications, index maintenance and constraints on
                    // both tables until EndLoadData. With an empty array, the tables are still
                    // entered and ended but no rows change.
                    rtChildDeviceAnalogValues.BeginLoadData();
                    htChildDeviceAnalogValues.BeginLoadData();

                    RuntimeDataSet.ChildDeviceAnalogValuesRow updatedRecord;
                    HistoryDataSet.ChildDeviceAnalogValuesRow historyRecord;

                    foreach (var analogValueData in analogValueDataList)
                    {
                        ChildDevice childDevice = SagittariusSystemManager.Instance.GetChildDevice(analogValueData.NetworkDeviceNumber, analogValueData.ChildDeviceNumber);
                        ChildDeviceData data = ChildDeviceUtils.GetData(childDevice);

                        // Unsupported devices in the batch are skipped silently, while the rest of
                        // the batch still applies.
                        if (data.SupportedAnalogValues != FSupportedAnalogValues.None)
                        {
                            var matchingRecords = rtChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == analogValueData.NetworkDeviceNumber && row.ChildDeviceNumber == analogValueData.ChildDeviceNumber);
                            updatedRecord = matchingRecords.First();
                            if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Smoke))
                            {
                                if (analogValueData.SmokeValue.HasValue)
                                {
                                    updatedRecord.SmokeValue = analogValueData.SmokeValue.Value;
                                }
                            }
                            if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Equation) || data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Table))
                            {
                                if (analogValueData.TemperatureValue.HasValue)
                                {
                                    if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Table))
                                    {
                                        if ((childDevice.Parameters & 6u) == 4u)
                                        {
                                            updatedRecord.TemperatureValue = AnalogValueUtils.HighTemperatureTable[analogValueData.TemperatureValue.Value];
                                        }
                                        else
                                        {
                                            updatedRecord.TemperatureValue = AnalogValueUtils.TemperatureTable[analogValueData.TemperatureValue.Value];
                                        }
                                    }
                                    else if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Temperature_Equation))
                                    {
                                        updatedRecord.TemperatureValue = AnalogValueUtils.ComputeRealTemperatureEquation(analogValueData.TemperatureValue.Value);
                                    }
                                }
                            }
                            if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_128) || data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_192))
                            {
                                if (analogValueData.ContaminationValue.HasValue)
                                {
                                    if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_128))
                                    {
                                        updatedRecord.ContaminationValue = 100 * analogValueData.ContaminationValue.Value / 128;
                                    }
                                    else if (data.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Contamination_192))
                                    {
                                        updatedRecord.ContaminationValue = 100 * analogValueData.ContaminationValue.Value / 192;
                                    }
                                }
                            }

                            updatedRecord.LastConnectionTimeCounter = analogValueData.LastConnectionTimeCounter;
                            updatedRecord.LastUpdateTimeSpan = new TimeSpan(analogValueData.LastConnectionTimeCounter * 4L * TimeSpan.TicksPerSecond);
                            updatedRecord.LastUpdateTime = updateTime;

                            historyRecord = htChildDeviceAnalogValues.NewDeviceRow(analogValueData.NetworkDeviceNumber, analogValueData.ChildDeviceNumber, updateTime);
                            historyRecord.UpdateValues(updatedRecord);

                            htChildDeviceAnalogValues.Rows.Add(historyRecord);
                        }
                    }

                    // EndLoadData comes before AcceptChanges, so constraints are checked again
                    // before the edits are committed as unchanged rows.
                    rtChildDeviceAnalogValues.EndLoadData();
                    htChildDeviceAnalogValues.EndLoadData();
                    rtChildDeviceAnalogValues.AcceptChanges();
                    htChildDeviceAnalogValues.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Resets the current runtime values for the specified device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number for the device to associate with the record.</param>
        /// <param name="childDeviceNumber">The device number to associate with the record.</param>
        public static void ResetCurrentValues(int networkDeviceNumber, int childDeviceNumber)
        {
            DataManager.RuntimeDataSet.ChildDeviceAnalogValues.ResetValues(networkDeviceNumber, childDeviceNumber);
        }

        /// <summary>
        /// Resets all current runtime values for the specified network device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number for the device to associate with the record.</param>
        public static void BulkResetCurrentValues(int networkDeviceNumber)
        {
            DataManager.RuntimeDataSet.ChildDeviceAnalogValues.BulkResetValues(networkDeviceNumber);
        }

        /// <summary>
        /// This returns a snapshot of one device's history rows as a standalone view. It is empty
        /// when the device has no history.
        /// </summary>
        public static DataView GetValuesHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            DataTable dtMatchedRecords;

            // Fetch the item from the ChildDeviceAnalogValues table in the data manager.
            var htChildDeviceAnalogValues = DataManager.HistoryDataSet.ChildDeviceAnalogValues;

            // ThreadLock.
            lock (htChildDeviceAnalogValues.Rows.SyncRoot)
            {
                var matchingRecords = htChildDeviceAnalogValues.AsEnumerable().Where(row => row.NetworkDeviceNumber == networkDeviceNumber && row.ChildDeviceNumber == childDeviceNumber);

                // The matches are copied into a new table while the lock is held. The returned
                // view is detached, so later history additions don't affect it, and callers can
                // read it without locking.
                dtMatchedRecords = matchingRecords.AsDataView().ToTable();
            }

            return dtMatchedRecords.AsDataView();
        }

        /// <summary>
        /// Stops logging the current values for the child device.
        /// </summary>
        /// <param name="networkDeviceNumber">The network device number.</param>
        /// <param name="childDeviceNumber">The child device number.</param>
        public static void ClearValuesHistory(int networkDeviceNumber, int childDeviceNumber)
        {
            DataManager.HistoryDataSet.ChildDeviceAnalogValues.ClearDeviceRows(networkDeviceNumber, childDeviceNumber);
        }

        /// <summary>
        /// Clears all history analog values.
        /// </summary>
        public static void BulkClearValuesHistory()
        {
            // This empties the history table for every device at once.
            DataManager.HistoryDataSet.ChildDeviceAnalogValues.Clear();
        }
    }
}
