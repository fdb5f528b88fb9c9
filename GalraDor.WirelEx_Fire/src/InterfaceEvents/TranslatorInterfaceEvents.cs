using System.Diagnostics;

// General interface events
namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	using System;

	/// <summary>
	/// Interface events for Translator
	/// </summary>
	public static class TranslatorInterfaceEvents
	{
		/// <summary>
		/// Occurs when a translator has been added
		/// </summary>
		public static event TranslatorEventHandler DeviceAdded;
		
		/// <summary>
		/// Occurs when a translator has been removed
		/// </summary>
		public static event TranslatorEventHandler DeviceRemoved;

		/// <summary>
		/// Occurs when a translator property has been changed
		/// </summary>
		public static event TranslatorPropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the DeviceAdded event
		/// </summary>
		public static void FireDeviceAdded(object source, EventArgs args)
		{
			// The args carry no data; handlers read the translator from their own state. The trace
			// line is written only after all handlers return, and only when there is at least one
			// subscriber.
			if (DeviceAdded != null)
			{
				DeviceAdded(source, args);

				Trace.WriteLine("Translator added", TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the DeviceRemoved event
		/// </summary>
		public static void FireDeviceRemoved(object source, EventArgs args)
		{
			if (DeviceRemoved != null)
			{
				DeviceRemoved(source, args);

				Trace.WriteLine("Translator removed", TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the PropertyChanged event
		/// </summary>
		public static void FirePropertyChanged(object source, System.ComponentModel.PropertyChangedEventArgs args)
		{
			if (PropertyChanged != null)
			{
				// Handlers run before the trace line. A handler that throws stops the property
				// name from being logged.
				PropertyChanged(source, args);

				string message = string.Format("Translator property \"{0}\" changed", args.PropertyName);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}
	}
}
