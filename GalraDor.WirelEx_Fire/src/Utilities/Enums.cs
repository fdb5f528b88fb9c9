/*
 * Enumerations of network device kinds, loop interface types, timing periods and routing modes;
 * only the routing modes combine as bit flags.
 */
using System;

namespace GalraDor.WirelEx_Fire.Utilities
{
	public enum ENetworkDeviceCategory
	{
		Translator,
		Expander,
		Router
	}

	public enum EInterfaceType
	{
		None,
		Conventional,
		Hochiki,
		Notifier,
		Vega
	}

	public enum ESupervisionPeriod
	{
		Min_3
	}

	public enum ECheckupPeriod
	{
		Medium
	}

	[Flags]
	public enum FSupportedRoutingMode
	{
		Static_32 = 0x01,
		Dynamic_128 = 0x02,
		Static_128 = 0x04
	}
}
