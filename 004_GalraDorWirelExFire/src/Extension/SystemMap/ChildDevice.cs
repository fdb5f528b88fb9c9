using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>A detector or module configured on an expander.</summary>
	public class ChildDevice : RFDevice
	{
		public int Number { get; set; }

		public byte Type { get; set; }

		public byte Subtype { get; set; }

		public byte Parameters { get; set; }

		/// <summary>Set while the device's settings are to be sent to it over the radio link.</summary>
		public bool NeedRadioProgramming { get; set; }

		protected override void FirePropertyChanged(string propertyName)
		{
			ChildDeviceInterfaceEvents.FirePropertyChanged(this,
				new ChildDevicePropertyChangedEventArgs(ParentExpander.HWNumber, Number, propertyName, false));
		}
	}
}
