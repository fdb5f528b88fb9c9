using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.Utilities;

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

		// The device's entry in its network device's child table: type | subtype << 5, supervision
		// period << 5, RF parameters, additional parameters pointer, then the 4-byte secret key.
		public ESupervisionPeriod SupervisionPeriod { get; set; }

		public byte RFDeviceParameters { get; set; }

		public byte AdditionalParametersPtr { get; set; }

		public byte[] SecretKey { get; set; } = new byte[4];

		protected override void FirePropertyChanged(string propertyName)
		{
			ChildDeviceInterfaceEvents.FirePropertyChanged(this,
				new ChildDevicePropertyChangedEventArgs(ParentExpander.HWNumber, Number, propertyName, false));
		}
	}
}
