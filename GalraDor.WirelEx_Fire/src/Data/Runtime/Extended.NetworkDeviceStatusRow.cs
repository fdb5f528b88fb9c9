/*
 * Converts the three fault booleans of a NetworkDeviceStatusRow to and from an
 * FNetworkDeviceStatusFlags mask, and resets the row. Both ClearStatusFlags and SetStatusFlags
 * touch only the flags the mask names, so flags outside it keep their current values.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceStatusRow_Extensions
	{
		public static void ResetValues( this RuntimeDataSet.NetworkDeviceStatusRow row )
		{
			row.LastUpdateTime					= DateTime.MinValue;
			row.MainPowerSupplyFault		= false;
			row.BackupPowerSupplyFault	= false;
			row.RadioLinkFault					= false;
		}

		public static void ClearStatusFlags( this RuntimeDataSet.NetworkDeviceStatusRow row, FNetworkDeviceStatusFlags flags )
		{
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.MainPowerSupplyFault ) ) row.MainPowerSupplyFault = false;
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.BackupPowerSupplyFault ) ) row.BackupPowerSupplyFault = false;
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.RadioLinkFault ) ) row.RadioLinkFault = false;
		}

		public static FNetworkDeviceStatusFlags GetStatusFlags( this RuntimeDataSet.NetworkDeviceStatusRow row )
		{
			FNetworkDeviceStatusFlags flags = FNetworkDeviceStatusFlags.None;
			if ( row.MainPowerSupplyFault ) flags |= FNetworkDeviceStatusFlags.MainPowerSupplyFault;
			if ( row.BackupPowerSupplyFault ) flags |= FNetworkDeviceStatusFlags.BackupPowerSupplyFault;
			if ( row.RadioLinkFault ) flags |= FNetworkDeviceStatusFlags.RadioLinkFault;
			return flags;
		}

		/// <summary>
		/// This only raises flags: with MainPowerSupplyFault already true, a mask of RadioLinkFault
		/// leaves both true, and lowering a flag takes ClearStatusFlags.
		/// </summary>
		public static void SetStatusFlags( this RuntimeDataSet.NetworkDeviceStatusRow row, FNetworkDeviceStatusFlags flags )
		{
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.MainPowerSupplyFault ) ) row.MainPowerSupplyFault = true;
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.BackupPowerSupplyFault ) ) row.BackupPowerSupplyFault = true;
			if ( flags.HasFlag( FNetworkDeviceStatusFlags.RadioLinkFault ) ) row.RadioLinkFault = true;
		}
	}
}
