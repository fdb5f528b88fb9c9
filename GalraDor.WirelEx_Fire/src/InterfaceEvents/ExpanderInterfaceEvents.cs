using System.Diagnostics;
using System.Text;
using System;

namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	/// <summary>
	/// Custom event arguments for a single expander event
	/// </summary>
	public class ExpanderSingleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="number"></param>
		public ExpanderSingleEventArgs(int number)
		{
			this.Number = number;
		}

		/// <summary>
		/// Gets the network device number
		/// </summary>
		public int Number { get; private set; }
	}

	/// <summary>
	/// Custom event arguments for a multiple expander event
	/// </summary>
	public class ExpanderMultipleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="numberList"></param>
		public ExpanderMultipleEventArgs(int[] numberList)
		{
			// The array is kept by reference, not copied.
			this.NumberList = numberList;
		}

		/// <summary>
		/// Gets number list
		/// </summary>
		public int[] NumberList { get; private set; }
	}

	/// <summary>
	/// Custom event arguments for expander property changed
	/// </summary>
	public class ExpanderPropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event arguments
		/// </summary>
		/// <param name="number"></param>
		/// <param name="propertyName"></param>
		public ExpanderPropertyChangedEventArgs(int number, string propertyName) : base(propertyName)
		{
			this.Number = number;
		}

		/// <summary>
		/// Gets device number
		/// </summary>
		public int Number { get; private set; }
	}

	/// <summary>
	/// Interface events for Expander
	/// </summary>
	public static class ExpanderInterfaceEvents
	{
		/// <summary>
		/// Occurs when an expander has been added
		/// </summary>
		public static event ExpanderSingleEventHandler SingleDeviceAdded;

		/// <summary>
		/// Occurs when multiple expanders have been added
		/// </summary>
		public static event ExpanderMultipleEventHandler MultipleDeviceAdded;

		/// <summary>
		/// Occurs when an expander has been removed
		/// </summary>
		public static event ExpanderSingleEventHandler DeviceRemoved;

		/// <summary>
		/// Occurs when an expander property has been changed
		/// </summary>
		public static event ExpanderPropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireSingleDeviceAdded(object source, ExpanderSingleEventArgs args)
		{
			// Handlers run first and synchronously. The trace line appears only when someone is
			// subscribed and no handler threw.
			if (SingleDeviceAdded != null)
			{
				SingleDeviceAdded(source, args);

				// The number is logged as received, e.g. "Expander 3 added".
				string message = string.Format("Expander {0} added", args.Number);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireMultipleDeviceAdded(object source, ExpanderMultipleEventArgs args)
		{
			if (MultipleDeviceAdded != null)
			{
				MultipleDeviceAdded(source, args);

				StringBuilder message = new StringBuilder();
				// Expanders 1 and 4 give "Expanders { 1, 4 } added".
				message.Append("Expanders { ");
				foreach (var number in args.NumberList)
					message.AppendFormat("{0}, ", number);
				// Removes the trailing ", ". An empty list removes "{ " instead and logs
				// "Expanders } added"; a null list throws in the foreach.
				message.Remove(message.Length - 2, 2);
				message.Append(" } added");

				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireDeviceRemoved(object source, ExpanderSingleEventArgs args)
		{
			if (DeviceRemoved != null)
			{
				DeviceRemoved(source, args);

				string message = string.Format("Expander {0} removed", args.Number);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FirePropertyChanged(object source, ExpanderPropertyChangedEventArgs args)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(source, args);

				// For example, "Expander 3 property "Name" changed".
				string message = string.Format("Expander {0} property \"{1}\" changed", args.Number, args.PropertyName);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}
	}
}
