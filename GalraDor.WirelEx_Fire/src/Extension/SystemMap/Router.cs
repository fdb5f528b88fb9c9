/*
 * Places routers after the expanders in network device numbering, and reports each router's
 * property changes through the router events, tagged with the router's own number.
 */
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>Router number n (from 0) is network device Limits.TOTAL_EXPANDERS_NUMBER + n.</summary>
	public class Router : NetworkDevice
	{
		public override int HWNumber
		{
			// SagittariusSystemManager.GetNetworkDevice sends every number from
			// TOTAL_EXPANDERS_NUMBER upward to GetRouter, which finds the router whose value here
			// matches.
			get { return Limits.TOTAL_EXPANDERS_NUMBER + Number; }
		}

		protected override void FirePropertyChanged(string propertyName)
		{
			RouterInterfaceEvents.FirePropertyChanged(this, new RouterPropertyChangedEventArgs(Number, propertyName));
		}
	}
}
