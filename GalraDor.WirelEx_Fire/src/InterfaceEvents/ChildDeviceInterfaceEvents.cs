using System.Diagnostics;
using System.Text;
using System;

// General interface events
namespace GalraDor.WirelEx_Fire.InterfaceEvents
{
	/// <summary>
	/// Custom event arguments for adding or removing a child device
	/// </summary>
	public class ChildDeviceSingleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="expanderNumber"></param>
		/// <param name="deviceNumber"></param>
		public ChildDeviceSingleEventArgs(int expanderNumber, int deviceNumber)
		{
			this.ExpanderNumber = expanderNumber;
			this.DeviceNumber = deviceNumber;
		}
		
		/// <summary>
		/// Get the expander number
		/// </summary>
		public int ExpanderNumber { get; private set; }

		/// <summary>
		/// Gets the device number
		/// </summary>
		public int DeviceNumber { get; private set; }
	}

	/// <summary>
	/// Custom event arguments for adding multiple child devices
	/// </summary>
	public class ChildDeviceMultipleEventArgs : EventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event fields values
		/// </summary>
		/// <param name="expanderNumber"></param>
		/// <param name="deviceNumberList"></param>
		public ChildDeviceMultipleEventArgs(int expanderNumber, int[] deviceNumberList)
		{
			this.ExpanderNumber = expanderNumber;
			// The array is kept by reference, so later changes by the caller show through.
			this.DeviceNumberList = deviceNumberList;
		}

		/// <summary>
		/// Get expander number
		/// </summary>
		public int ExpanderNumber { get; private set; }

		/// <summary>
		/// Gets device number list
		/// </summary>
		public int[] DeviceNumberList { get; private set; }
	}

	/// <summary>
	/// Custom event arguments for child device property changed
	/// </summary>
	public class ChildDevicePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs
	{
		/// <summary>
		/// Dynamic ctor that sets the event arguments
		/// </summary>
		/// <param name="expanderNumber"></param>
		/// <param name="deviceNumber"></param>
		/// <param name="propertyName"></param>
		/// <param name="isOnFly"></param>
		public ChildDevicePropertyChangedEventArgs(int expanderNumber, int deviceNumber, string propertyName, bool isOnFly) : base(propertyName)
		{
			this.ExpanderNumber = expanderNumber;
			this.DeviceNumber = deviceNumber;
			// IsOnFly is passed through unchanged for handlers to tell on-fly changes apart.
			this.IsOnFly = isOnFly;
		}

		/// <summary>
		/// Gets expander number
		/// </summary>
		public int ExpanderNumber { get; private set; }

		/// <summary>
		/// Gets device number
		/// </summary>
		public int DeviceNumber { get; private set; }

		/// <summary>
		/// Gets whether the event has occurred on-fly
		/// </summary>
		public bool IsOnFly { get; private set; }
	}
	/// <summary>
	/// Interface events for Child Device
	/// </summary>
	public static class ChildDeviceInterfaceEvents
	{
		/// <summary>
		/// Occurs when a child device has been added
		/// </summary>
		public static event ChildDeviceSingleEventHandler SingleDeviceAdded;

		/// <summary>
		/// Occurs when multiple child devices have been added
		/// </summary>
		public static event ChildDeviceMultipleEventHandler MultipleDeviceAdded;

		/// <summary>
		/// Occurs when a child device has been removed
		/// </summary>
		public static event ChildDeviceSingleEventHandler DeviceRemoved;

		/// <summary>
		/// Occurs when a child device property has been changed
		/// </summary>
		public static event ChildDevicePropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireSingleDeviceAdded(object source, ChildDeviceSingleEventArgs args)
		{
			// Handlers run synchronously on the caller's thread. The trace line is written only
			// when there is a subscriber and only after every handler returns; an exception from a
			// handler skips it.
			if (SingleDeviceAdded != null)
			{
				SingleDeviceAdded(source, args);

				// For example, expander 2 and device 17 give "Child device 2:17 added".
				string message = string.Format("Child device {0}:{1} added", args.ExpanderNumber, args.DeviceNumber);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireMultipleDeviceAdded(object source, ChildDeviceMultipleEventArgs args)
		{
			if (MultipleDeviceAdded != null)
			{
				MultipleDeviceAdded(source, args);

				StringBuilder message = new StringBuilder();
				// "{{" writes a literal brace. Expander 2 with devices 5 and 6 gives "Child
				// devices 2:{ 5, 6 } added".
				message.AppendFormat("Child devices {0}:{{ ", args.ExpanderNumber);
				foreach (var number in args.DeviceNumberList)
					message.AppendFormat("{0}, ", number);
				// Drops the trailing ", ". With an empty list it removes "{ " instead, giving
				// "Child devices 2: } added". A null list throws in the foreach above.
				message.Remove(message.Length - 2, 2);
				message.Append(" } added");

				// The StringBuilder goes through the object overload, which writes its ToString().
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FireDeviceRemoved(object source, ChildDeviceSingleEventArgs args)
		{
			if (DeviceRemoved != null)
			{
				DeviceRemoved(source, args);

				string message = string.Format("Child device {0}:{1} removed", args.ExpanderNumber, args.DeviceNumber);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}

		/// <summary>
		/// Fires the event
		/// </summary>
		public static void FirePropertyChanged(object source, ChildDevicePropertyChangedEventArgs args)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(source, args);

				// For example, "Child device 2:17 property "Name" changed".
				string message = string.Format("Child device {0}:{1} property \"{2}\" changed", args.ExpanderNumber, args.DeviceNumber, args.PropertyName);
				Trace.WriteLine(message, TraceCategories.InterfaceEvents);
			}
		}
	}
}
