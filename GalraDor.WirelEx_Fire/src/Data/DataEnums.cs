/*
 * Defines the byte codes for network device types, the routing modes, and bit flags for child and
 * network device status; the network device flags use the same three low bits as the matching
 * child device flags.
 */
using System;

namespace GalraDor.WirelEx_Fire.Data
{
	/// <summary>
	/// Network device type byte, as read from the device and written in project files.
	/// </summary>
	public enum ENetworkDeviceType : byte
	{
		SGWE100_00 = 0x00,
		SGCWE100 = 0x01,
		SGCWE1000 = 0x02,
		VW2W100_Vega = 0x03,
		SGW2W100_Notifier = 0x04,
		SGW2W100_Hochiki = 0x05,
		SGW2W100_Protec = 0x06,
		VW2W128_Vega = 0x07,
		SGW2W128_Notifier = 0x08,
		SGW2W128_Hochiki = 0x09,
		VW2W128EN_Vega = 0x0A,
		SGWE100_FF = 0xFF
	}

	public enum ERoutingMode
	{
		Static_32 = 0,
		Dynamic_128 = 1,
		Static_128 = 2,
		Manual = 3
	}

	/// <summary>
	/// Each member is one bit, so several states combine in one value, e.g. FireAlarm | Tamper =
	/// 0x18.
	/// </summary>
	[Flags]
	public enum FChildDeviceStatusFlags
	{
		None = 0,
		MainPowerSupplyFault = 0x01,
		BackupPowerSupplyFault = 0x02,
		RadioLinkFault = 0x04,
		FireAlarm = 0x08,
		Tamper = 0x10,
		SubstitutionAttempt = 0x20,
		GeneralFault = 0x40
	}

	[Flags]
	public enum FNetworkDeviceStatusFlags
	{
		None = 0,
		MainPowerSupplyFault = 0x01,
		BackupPowerSupplyFault = 0x02,
		RadioLinkFault = 0x04
	}
}
