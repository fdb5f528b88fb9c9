/*
 * Sets the serial port name and UI culture from the start arguments, then runs the main form with
 * any other argument as the project to open.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire
{
	public static class Program
	{
		/// <summary>
		/// Arguments: /port=NAME (any name, a pty path too), /lang=xx, and a project file path.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			string project = null;
			foreach (string argument in args)
			{
				// Splits at the first '=' only, so a value may itself contain '='; the switch name
				// is matched without regard to case.
				string[] splitted = argument.Split(new[] { '=' }, 2);
				switch (splitted[0].ToLower())
				{
					case "/port":
						Settings.PortName = splitted[1];
						break;
					case "/lang":
						try
						{
							Thread.CurrentThread.CurrentUICulture = new CultureInfo(splitted[1]);
						}
						catch (CultureNotFoundException)
						{
						}
						break;
					default:
						// An argument that matches no switch is taken as the project; if there are
						// several, the last one wins.
						project = argument;
						break;
				}
			}
			Application.EnableVisualStyles();
			Application.Run(new MainForm(project));
		}
	}
}
