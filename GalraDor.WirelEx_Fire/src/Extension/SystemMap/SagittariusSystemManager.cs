using System.Linq;
using GalraDor.Sagittarius.RS232Protocol;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>
	/// Finds the devices of SagittariusSystem.Instance by their numbers; null when absent.
	/// Network device numbers: 0 the translator, 1..15 expanders, 16 and up the routers.
	/// </summary>
	public class SagittariusSystemManager
	{
		private static readonly SagittariusSystemManager instance = new SagittariusSystemManager();

		public static SagittariusSystemManager Instance
		{
			get { return instance; }
		}

		private static SagittariusSystem System
		{
			get { return SagittariusSystem.Instance; }
		}

		public NetworkDevice GetNetworkDevice(int number)
		{
			if (number >= Limits.TOTAL_EXPANDERS_NUMBER)
			{
				return GetRouter(number);
			}
			return GetExpander(number);
		}

		/// <summary>Expander 0 is the translator.</summary>
		public Expander GetExpander(int number)
		{
			if (number == 0)
			{
				return System.Translator;
			}
			return System.Expanders.FirstOrDefault(e => e.Number == number);
		}

		public Router GetRouter(int networkDeviceNumber)
		{
			return System.Routers.FirstOrDefault(r => r.HWNumber == networkDeviceNumber);
		}

		public ChildDevice GetChildDevice(int networkDeviceNumber, int childDeviceNumber)
		{
			Expander expander = GetExpander(networkDeviceNumber);
			return expander == null ? null : expander.LocalChildDevices.FirstOrDefault(c => c.Number == childDeviceNumber);
		}

		/// <summary>The local static expander at localIndex (from 0) under an expander.</summary>
		public Expander GetLocalStaticExpander(int expanderNumber, int localIndex)
		{
			Expander expander = GetExpander(expanderNumber);
			if (expander == null || localIndex < 0 || localIndex >= expander.LocalStaticExpanders.Count)
			{
				return null;
			}
			return expander.LocalStaticExpanders[localIndex];
		}
	}
}
