/*
 * Maps an RF network device type code to a display name, plus a subtype byte that only the
 * two-antenna RROP type reads. Any unrecognised type or subtype yields an invalid-device label
 * instead of throwing.
 */
namespace GalraDor.Sagittarius.RS232API {
	public static class ERFDeviceTypeUtils {

		public static string GetName(ENetworkDeviceRFType type, byte subtype) {
			string deviceName;

			switch(type) {
				case ENetworkDeviceRFType.RROP_1A:
					deviceName = "RROP (1 antenna)";
					break;
				case ENetworkDeviceRFType.ASB_RS_1A:
					deviceName = "ASB-RS (1 antenna)";
					break;
				case ENetworkDeviceRFType.RRP_240_2A:
					deviceName = "RRP-240";
					break;
				case ENetworkDeviceRFType.RROP_2A:
					// For example, subtype 3 gives "RROP-2", and any value above 3 falls to the
					// default label.
					switch (subtype) {
						case 0:
							deviceName = "RROP";
							break;
						case 1:
							deviceName = "RROP-I";
							break;
						case 2:
							deviceName = "RROP-M";
							break;
						case 3:
							deviceName = "RROP-2";
							break;
						default:
							deviceName = "Inavlid RROP device";
							break;
					}
					break;
				case ENetworkDeviceRFType.ASB_RS_2A:
					deviceName = "ASB-RS";
					break;
				default:
					deviceName = "Invalid RF device";
					break;
			}

			return deviceName;
		}
	}
}
