using System.Diagnostics;
using System.Text;
using System;

namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	/// <summary>
	/// Custom event arguments for a single router event
	/// </summary>
	public class RouterSingleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="number"></param>
		public RouterSingleEventArgs(int number)
		{
			this.Number = number;
		}

		/// <summary>
		/// Gets the network device number
		/// </summary>
		public int Number { get; private set; }
	}

	/// <summary>
	/// Custom event arguments for a multiple router event
	/// </summary>
	public class RouterMultipleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="numberList"></param>
		public RouterMultipleEventArgs(int[] numberList)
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
	/// Custom event arguments for router property changed
	/// </summary>
	public class RouterPropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event arguments
		/// </summary>
		/// <param name="number"></param>
		/// <param name="propertyName"></param>
		public RouterPropertyChangedEventArgs(int number, string propertyName) : base(propertyName)
		{
			this.Number = number;
		}

		/// <summary>
		/// Gets device number
		/// </summary>
		public int Number { get; private set; }
	}

	/// <summary>
	/// Interface events for Router
	/// </summary>
	public static class RouterInterfaceEvents
	{
		/// <summary>
		/// Occurs when a router has been added
		/// </summary>
		public static event RouterSingleEventHandler SingleDeviceAdded;

		/// <summary>
		/// Occurs when multiple routers have been added
		/// </summary>
		public static event RouterMultipleEventHandler MultipleDeviceAdded;

		/// <summary>
		/// Occurs when a router has been removed
		/// </summary>
		public static event RouterSingleEventHandler DeviceRemoved;

		/// <summary>
		/// Occurs when a router property has been changed
		/// </summary>
		public static event RouterPropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireSingleDeviceAdded(object source, RouterSingleEventArgs args)
		{
			// Handlers run first and synchronously. The trace line appears only when someone is
			// subscribed and no handler threw.
			if (SingleDeviceAdded != null)
			{
				SingleDeviceAdded(source, args);

				// Numbers are logged as received, with none of the offsets the event rows apply
				// for display.
				string message = string.Format("Router {0} added", args.Number);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireMultipleDeviceAdded(object source, RouterMultipleEventArgs args)
		{
			if (MultipleDeviceAdded != null)
			{
				MultipleDeviceAdded(source, args);

				StringBuilder message = new StringBuilder();
				// Routers 1 and 2 give "Routers { 1, 2 } added".
				message.Append("Routers { ");
				foreach (var number in args.NumberList)
					message.AppendFormat("{0}, ", number);
				// Removes the trailing ", ". An empty list removes "{ " instead and logs "Routers
				// } added"; a null list throws in the foreach.
				message.Remove(message.Length - 2, 2);
				message.Append(" } added");

				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireDeviceRemoved(object source, RouterSingleEventArgs args)
		{
			if (DeviceRemoved != null)
			{
				DeviceRemoved(source, args);

				string message = string.Format("Router {0} removed", args.Number);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FirePropertyChanged(object source, RouterPropertyChangedEventArgs args)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(source, args);

				string message = string.Format("Router {0} property \"{1}\" changed", args.Number, args.PropertyName);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}
	}
}
