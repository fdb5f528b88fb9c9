/*
 * Returns a traffic row to its idle state: both RSSI values null, both traffic values zero,
 * automatic power control on and link levels transmission off.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceTrafficRow_Extensions
	{
		public static void ResetValues( this RuntimeDataSet.NetworkDeviceTrafficRow row )
		{
			row.LastUpdateTime							= DateTime.MinValue;
			row.SetCurrentRSSIValueNull();
			row.CurrentTrafficValue					= 0;
			row.SetAverageRSSIValueNull();
			row.AverageTrafficValue					= 0;

			row.AutomaticPowerControlMode		= true;
			row.LinkLevelsTransmission			= false;
		}
	}
}
