/*
 * Returns a static link quality row to its idle state: both modem RSSI values null, the other
 * readings zero, and the connection counter and time span at their type maxima.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class RFDeviceLinkQuality_StaticRow_Extensions
	{
		public static void ResetValues( this RuntimeDataSet.RFDeviceLinkQuality_StaticRow row )
		{
			row.LastUpdateTime							= DateTime.MinValue;
			row.SetMainModemRSSIValueNull();
			row.SetBackupModemRSSIValueNull();
			row.RSSIValue										= 0;
			row.DecibelValue								= 0;
			row.EvaluationValue							= 0;
			row.LastConnectionTimeCounter		= int.MaxValue;
			row.LastUpdateTimeSpan					= TimeSpan.MaxValue;
		}
	}
}
