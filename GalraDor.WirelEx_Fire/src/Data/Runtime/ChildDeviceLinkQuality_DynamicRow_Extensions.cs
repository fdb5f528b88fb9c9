/*
 * Returns one link-quality row to its reset state. LastUpdateTime becomes DateTime.MinValue, the
 * counter and time span take their maximum values, and both modem RSSI readings become DBNull.
 * RSSIValue, DecibelValue and EvaluationValue are set to 0 rather than null.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
    public static class ChildDeviceLinkQuality_DynamicRow_Extensions
    {
        public static void ResetValues(this RuntimeDataSet.ChildDeviceLinkQuality_DynamicRow row)
        {
            row.LastUpdateTime = DateTime.MinValue;
            row.SetMainModemRSSIValueNull();
            row.SetBackupModemRSSIValueNull();
            row.RSSIValue = 0;
            row.DecibelValue = 0;
            row.EvaluationValue = 0;
            row.LastConnectionTimeCounter = Int32.MaxValue;
            row.LastUpdateTimeSpan = TimeSpan.MaxValue;
        }
    }
}
