using System.ComponentModel;
using System.Linq;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.IO.RS232.Jobs.Runtime
{
	/// <summary>
	/// Reads the link values of the connected network device and hands them to the managers,
	/// numbered as the event handlers number them: the link levels of its own child devices, and
	/// those of its local static expanders (static routing) or the parents and link grades of the
	/// network devices (dynamic routing); then the noise and traffic it hears. Only devices of the
	/// loaded system are handed on; nothing is read when the connected device is not in it.
	/// </summary>
	internal class LinksGrabber
	{
		private readonly SagittariusRS232API _rs232api;
		private readonly BackgroundWorker _OwnerWorker;
		private readonly int _NetworkDeviceNumber;

		internal LinksGrabber(SagittariusRS232API rs232api, BackgroundWorker ownerWorker, int networkDeviceNumber)
		{
			_rs232api = rs232api;
			_OwnerWorker = ownerWorker;
			_NetworkDeviceNumber = networkDeviceNumber;
		}

		internal void Update()
		{
			if (SagittariusSystemManager.Instance.GetNetworkDevice(_NetworkDeviceNumber) == null)
			{
				return;
			}
			bool isStatic = SagittariusSystem.Instance.RoutingMode.IsStatic();
			Expander expander = SagittariusSystemManager.Instance.GetExpander(_NetworkDeviceNumber);
			if (expander != null && expander.LocalChildDevices.Count > 0)
			{
				byte[] levels = _rs232api.GetLocalChildDevicesLinkLevels(_OwnerWorker);
				byte[] counters = _rs232api.GetLocalChildDevicesConnectionTimeCounters(_OwnerWorker);
				ChildDeviceLinkQualityData[] links = expander.LocalChildDevices
					.Select(child => Link(_NetworkDeviceNumber, child.Number, levels[child.Number - 1], counters[child.Number - 1])).ToArray();
				if (isStatic)
					ChildDeviceLinkQualityManager_Static.BulkUpdateCurrentValue(links);
				else
					ChildDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentValue(links);
			}

			if (isStatic)
			{
				if (expander != null && expander.LocalStaticExpanders.Count > 0)
				{
					// A network device's own static link is the child device 0 row of its number.
					byte[] levels = _rs232api.GetLocalStaticExpandersLinkLevels(_OwnerWorker);
					byte[] counters = _rs232api.GetLocalStaticExpandersConnectionTimeCounters(_OwnerWorker);
					ChildDeviceLinkQualityManager_Static.BulkUpdateCurrentValue(expander.LocalStaticExpanders.Take(levels.Length)
						.Select((local, i) => Link(local.HWNumber, 0, levels[i], counters[i])).ToArray());
				}
			}
			else
			{
				SagittariusSystem system = SagittariusSystem.Instance;
				int[] numbers = new[] { 0 }.Where(n => system.Translator != null).Concat(system.Expanders.Select(e => e.HWNumber))
					.Concat(system.Routers.Select(r => r.HWNumber)).ToArray();
				byte[] parents = _rs232api.GetDynamicNetworkDevicesParentNumbers(_OwnerWorker);
				byte[] quality = _rs232api.GetLocalDynamicNetworkDevicesCommunicationQuality(_OwnerWorker);
				NetworkDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentParentNetworkDeviceNumber(
					numbers.Select(n => new NetworkDeviceParentData(n, parents[n])).ToArray());
				NetworkDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentValue(numbers.Where(n => n != _NetworkDeviceNumber)
					.Select(n => new NetworkDeviceLinkQualityData_Dynamic(_NetworkDeviceNumber, n) { ReadedValue = quality[n] }).ToArray());
			}

			byte noise = _rs232api.GetAverageRSSILevel(_OwnerWorker);
			NetworkDeviceTrafficManager.UpdateAverageValues(_NetworkDeviceNumber, noise, _rs232api.GetReceivedPacketsNumberInLast2Seconds(_OwnerWorker));
		}

		private static ChildDeviceLinkQualityData Link(int networkDeviceNumber, int childDeviceNumber, byte level, byte counter)
		{
			return new ChildDeviceLinkQualityData(networkDeviceNumber, childDeviceNumber)
			{
				IsMainModem = true,
				RSSIValue = level,
				LastConnectionTimeCounter = counter
			};
		}
	}
}
