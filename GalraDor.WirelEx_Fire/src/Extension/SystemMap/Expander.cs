/*
 * An expander in the project map: a network device holding its configured child devices and the
 * expanders reached through it, with HWNumber equal to its own Number. Property changes go to
 * ExpanderInterfaceEvents, keyed by that Number.
 */
using System.Collections.Generic;
using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	public class Expander : NetworkDevice
	{
		public Expander()
		{
			LocalChildDevices = new List<ChildDevice>();
			LocalStaticExpanders = new List<Expander>();
		}

		public override int HWNumber
		{
			get { return Number; }
		}

		public List<ChildDevice> LocalChildDevices { get; private set; }

		/// <summary>Expanders reached through this one (static routing).</summary>
		public List<Expander> LocalStaticExpanders { get; private set; }

		protected override void FirePropertyChanged(string propertyName)
		{
			ExpanderInterfaceEvents.FirePropertyChanged(this, new ExpanderPropertyChangedEventArgs(Number, propertyName));
		}
	}
}
