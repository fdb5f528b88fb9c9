using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.IO.RS232;
using System;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

/// <summary>
/// Network Devices (Routers and Expanders) Programming Event Row
/// </summary>
namespace GalraDor.WirelEx_Fire.Pages.Events
{
    /// <summary>
    /// Network device programming confirmed event row
    /// </summary>
    internal class NetworkDevicesProgrammingEventRow : EventRow
    {
        /// <summary>
        /// Dynamic constructor
        /// </summary>
        /// <param name="e">Event row</param>
        public NetworkDevicesProgrammingEventRow(SagittariusEvent e) : base(e)
        {
            // Only these subtypes get device data in the constructor. Subtypes 3, 6 and 7 get just
            // the message text from SetEventMessage.
            switch (e.Subtype)
            {
            // 0: Network device programming enabled
            // 1: Network device programming disabled
            // 2: Network device programming completed
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingEnabled:
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingDisabled:
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingEnded:
                SetNetworkDeviceData(e);
                break;

            // 4: Child devices programmed
            // 5: Child device programming error
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDevicesProgrammed:
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDeviceProgrammingError:
                SetChildDeviceData(e);
                break;
            }
        }

        /// <summary>
        /// Sets (single or multiple) child devices programming confirmation
        /// </summary>
        /// <param name="e">Event data</param>
        /// <remarks>
        /// ATTENTION: Network Devices Programming event data structure is different because A and U fields are swapped!
        /// </remarks>
        protected override void SetChildDeviceData(SagittariusEvent e)
        {
            // With an unknown system no device is looked up, so image, name and address keep what
            // the base row set. Only the icon size is refreshed.
            if (!e.IsUnknownSystem)
            {
                int expanderNumber = e.NetworkDeviceNumber;
                // The device number sits in a different field per subtype: FieldU for
                // ChildDevicesProgrammed, FieldA for ChildDeviceProgrammingError. Swapping them
                // would look up another device.
                int deviceNumber = (e.Subtype == (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDevicesProgrammed) ? e.FieldU : e.FieldA;

                // Retrieves the child device
                var childDevice = SagittariusSystemManager.Instance.GetChildDevice(expanderNumber, deviceNumber);

                // Retrieves the child device type
                byte deviceType = e.DeviceType;

                // Retrieves the child device subtype in case the device is a detector
                byte deviceSubtype = e.FieldSt;

                // Retrieves the device data
                ChildDeviceData cData = null;
                // A device absent from the system but with a known type still gets a name and
                // images, built from its type and FieldSt subtype.
                if (childDevice == null && deviceType != (byte)SagittariusEventDeviceTypeFields.Unknown)
                {
                    // Returns data even if the device is not in the system.
                    cData = ChildDeviceUtils.GetData(deviceType, deviceSubtype);
                }
                else
                {
                    cData = ChildDeviceUtils.GetData(childDevice);
                }

                // Retrieves device images
                this.SmallImage = cData.Images.SmallIcon;
                this.LargeImage = cData.Images.LargeIcon;

                // Retrieves device name
                this.DeviceName = cData.Name;

                // Retrieves device address
                if (SagittariusSystem.Instance.RoutingMode.IsStatic())
                {
                    // Both routing-mode branches build the address the same way. An absent device
                    // with a known type shows as "{ number,FieldA }", e.g. expander 3 and FieldA
                    // 12 give "{ 3,12 }". An absent device of Unknown type leaves DeviceAddress as
                    // it was.
                    if (childDevice == null && e.DeviceType != (byte)SagittariusEventDeviceTypeFields.Unknown)
                    {
                        // Returns a string with the expander number and child device number when the routing mode is static and the device isn't in the system.
                        this.DeviceAddress = "{ " + e.NetworkDeviceNumber + "," + e.FieldA + " }";
                    }
                    else if (childDevice != null)
                    {
                        this.DeviceAddress = Convert.ToString(childDevice.RFAddress);
                    }
                }
                else
                {
                    if (childDevice == null && e.DeviceType != (byte)SagittariusEventDeviceTypeFields.Unknown)
                    {
                        // Returns a string with the expander number and child device number when the device isn't in the system.
                        this.DeviceAddress = "{ " + e.NetworkDeviceNumber + "," + e.FieldA + " }";
                    }
                    else if (childDevice != null)
                    {
                        this.DeviceAddress = Convert.ToString(childDevice.RFAddress);
                    }
                }
            }

            // Runs whether or not device data was set, including for an unknown system.
            RefreshIconSize();
        }

        /// <summary>
        /// Set event message
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetEventMessage(SagittariusEvent e)
        {
            // Subtypes with no case here leave EventText unchanged.
            switch (e.Subtype)
            {
            // Network devices programming enabled
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingEnabled:
                {
                    // NetworkDeviceNumber ranges: 0 is the translator, 1 to 15 an expander shown
                    // by its own number, 16 and up a router shown as number minus 15. For example,
                    // 16 shows as router 1 and 20 as router 5.
                    if (e.NetworkDeviceNumber == 0)
                        EventText = Resources.GetString("Event_4_0_translator");
                    else if (e.NetworkDeviceNumber > 0 && e.NetworkDeviceNumber < 16)
                        EventText = string.Format(Resources.GetString("Event_4_0_expander"), e.NetworkDeviceNumber);
                    else
                        EventText = string.Format(Resources.GetString("Event_4_0_router"), e.NetworkDeviceNumber - 15);
                    break;
                }

            // Network devices programming disabled
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingDisabled:
                {
                    // The range is tested on NetworkDeviceNumber, but the number shown comes from
                    // FieldU. For example, FieldU 18 in the router branch shows router 3.
                    if (e.NetworkDeviceNumber == 0)
                        EventText = Resources.GetString("Event_4_1_translator");
                    else if (e.NetworkDeviceNumber > 0 && e.NetworkDeviceNumber < 16)
                        EventText = string.Format(Resources.GetString("Event_4_1_expander"), e.FieldU);
                    else
                        EventText = string.Format(Resources.GetString("Event_4_1_router"), e.FieldU - 15);
                    break;
                }

            // Network devices programming cancelled
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.NetworkDevicesProgrammingEnded:
                {
                    // The number shown comes from FieldA, whatever the network device number is.
                    EventText = string.Format(Resources.GetString("Event_4_2"), e.FieldA);
                    break;
                }

            // Child device programmed
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDeviceProgrammed:
                {
                    // Single and multiple programmed confirmations share one text. Only the
                    // multiple form gets device data from the constructor.
                    EventText = Resources.GetString("Event_4_device_programmed");
                    break;
                }

            // Child devices programmed
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDevicesProgrammed:
                {
                    EventText = Resources.GetString("Event_4_device_programmed");
                    break;
                }

            // Child device programming error
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDeviceProgrammingError:
                {
                    // The text shows FieldU, while the device for this subtype was looked up by
                    // FieldA.
                    EventText = string.Format(Resources.GetString("Event_4_5"), e.FieldU);
                    break;
                }

            // Child device programming didn't start
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDeviceProgrammingCouldNotStart:
                {
                    // IsRestored picks the restored text. Both variants format FieldU.
                    if (e.IsRestored)
                        EventText = string.Format(Resources.GetString("Event_4_6_restored"), e.FieldU);
                    else
                        EventText = string.Format(Resources.GetString("Event_4_6"), e.FieldU);
                    break;
                }

            // Child device programming didn't complete
            case (byte)SagittariusEventSubtypes.NetworkDevicesProgrammingEvent.ChildDeviceProgrammingIncomplete:
                {
                    EventText = string.Format(Resources.GetString("Event_4_7"), e.FieldU);
                    break;
                }
            }

        }
    }
}
