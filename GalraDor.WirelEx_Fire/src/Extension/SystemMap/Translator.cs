using System.Collections.Generic;
using System.ComponentModel;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>The central unit: network device 0.</summary>
	public class Translator : Expander
	{
		public Translator()
		{
			LocalChildDevices.Capacity = Limits.MAX_CHILD_DEVICES_NUMBER;
		}

		public byte Subtype { get; set; }

		/// <summary>The translator's own child devices; Capacity is how many it holds at most.</summary>
		public List<ChildDevice> ChildDevices
		{
			get { return LocalChildDevices; }
		}

		protected override void FirePropertyChanged(string propertyName)
		{
			TranslatorInterfaceEvents.FirePropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
