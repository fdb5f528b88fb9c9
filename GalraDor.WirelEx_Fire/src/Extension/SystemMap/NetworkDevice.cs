using GalraDor.WirelEx_Fire.Data;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>
	/// Translator, expander or router. Number is the device's own number (expanders 1..15, the
	/// translator 0, routers from 0); HWNumber is the network device number the units use.
	/// </summary>
	public abstract class NetworkDevice : RFDevice
	{
		public int Number { get; set; }

		public ENetworkDeviceType Type { get; set; }

		public abstract int HWNumber { get; }
	}
}
