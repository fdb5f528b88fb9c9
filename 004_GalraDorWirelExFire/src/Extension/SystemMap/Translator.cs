using System.ComponentModel;
using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>The central unit: network device 0.</summary>
	public class Translator : Expander
	{
		public byte Subtype { get; set; }

		protected override void FirePropertyChanged(string propertyName)
		{
			TranslatorInterfaceEvents.FirePropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
