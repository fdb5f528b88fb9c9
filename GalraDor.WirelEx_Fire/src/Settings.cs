using System;
using System.Drawing;
using System.IO;

namespace GalraDor.WirelEx_Fire
{
	/// <summary>
	/// Program settings; the start arguments may change PortName.
	/// </summary>
	public static class Settings
	{
		/// <summary>PC-session access code of the units.</summary>
		public const uint AccessCode = 0x11112222;

		public static string PortName = "COM1";
		public static bool UseSmallIcons = true;
		public static bool CheckWritedData = true;
		public static bool EventsPlaySounds = true;
		public static bool EventsHighlightAlarmsAndFaults = true;
		public static int EventsMaxRecords = 1000;
		public static int LinksMaxSamples = 100;
		public static Color Color_Fault = Color.Yellow;
		public static Color Color_FaultRestored = Color.LightGreen;

		/// <summary>The folder of the devices' PDF manuals, beside the program.</summary>
		public static string ManualsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manuals");
	}
}
