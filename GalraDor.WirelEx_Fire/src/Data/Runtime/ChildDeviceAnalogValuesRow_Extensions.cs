/*
 * Puts one analog-values row back to its reset state: LastUpdateTime goes to DateTime.MinValue,
 * the counter and time span go to their maximum values, and the smoke, temperature and
 * contamination readings go to DBNull.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
    public static class ChildDeviceAnalogValuesRow_Extensions
    {
        public static void ResetValues(this RuntimeDataSet.ChildDeviceAnalogValuesRow row)
        {
            row.LastUpdateTime = DateTime.MinValue;
            row.SetSmokeValueNull();
            row.SetTemperatureValueNull();
            row.SetContaminationValueNull();
            row.LastConnectionTimeCounter = Int32.MaxValue;
            row.LastUpdateTimeSpan = TimeSpan.MaxValue;
        }
    }
}
