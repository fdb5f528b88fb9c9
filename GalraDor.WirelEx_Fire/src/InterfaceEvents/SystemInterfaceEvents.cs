using System.Diagnostics;
using System;

// General interface events
namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	/// <summary>
	/// Interface events for System
	/// </summary>
	public static class SystemInterfaceEvents
	{
		/// <summary>
		/// Occurs when the system has been cleared
		/// </summary>
		public static event SystemEventHandler SystemCleared;
		
		/// <summary>
		/// Occurs when the system has been loaded
		/// </summary>
		public static event SystemEventHandler SystemLoaded;

		/// <summary>
		/// Fires the SystemCleared event
		/// </summary>
		public static void FireSystemCleared(object source, EventArgs args)
		{
			// With no subscribers nothing is traced. Otherwise the trace line follows all handlers
			// and is skipped if one throws.
			if (SystemCleared != null)
			{
				SystemCleared(source, args);

				Trace.WriteLine("System cleared", TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the SystemLoaded event
		/// </summary>
		public static void FireSystemLoaded(object source, EventArgs args)
		{
			if (SystemLoaded != null)
			{
				// Same order as SystemCleared: handlers first, then the trace line.
				SystemLoaded(source, args);

				Trace.WriteLine("System loaded", TraceCategories.InterfaceEvents);
			}
		}
	}
}
