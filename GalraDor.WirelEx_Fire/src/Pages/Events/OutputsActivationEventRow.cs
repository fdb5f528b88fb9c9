using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.IO.RS232;

/// <summary>
/// Outputs Activation Event Row
/// </summary>
namespace GalraDor.WirelEx_Fire.Pages.Events
{
    /// <summary>
    /// Output activation event row
    /// </summary>
    internal class OutputsActivationEventRow : EventRow
    {
        /// <summary>
        /// Dynamic constructor
        /// </summary>
        /// <param name="e">Event row</param>
        public OutputsActivationEventRow(SagittariusEvent e) : base(e)
        {
            // Digital output and infrared generator subtypes describe the network device. Relay
            // board subtypes and digital output group zone describe a child device. Other subtypes
            // get no device data.
            switch (e.Subtype)
            {
            // Digital Output activation
            // Digital Output activation group
            // Infrared generator activation
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivation:
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivationGroup:
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.InfraredGeneratorActivation:
                SetNetworkDeviceData(e);
                break;

            // Relay Board relay activation   
            // Relay Board relay activation in group
            // Digital Output activation group zone
            // Relay Board relay activation in group  by zone
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivation:
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivationGroup:
            // Unlike the other digital output subtypes, the group zone variant is filled as a
            // child device.
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivationGroupZone:
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivationGroupZone:
                SetChildDeviceData(e);
                break;
            }
        }

        /// <summary>
        /// Sets event message
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetEventMessage(SagittariusEvent e)
        {
            // Every subtype has a plain and a restored text, picked by IsRestored. Unlisted
            // subtypes leave EventText unchanged.
            switch (e.Subtype)
            {
            // Digital Output activation
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivation:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_0_restored");
                else
                    EventText = Resources.GetString("Event_6_0");
                break;

            // Relay Board relay activation
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivation:
                // Single relay activation uses the same keys as group relay activation, so the two
                // read alike in the log.
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_common_restored");
                else
                    EventText = Resources.GetString("Event_6_common");
                break;

            // Digital Output activation group
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivationGroup:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_2_restored");
                else
                    EventText = Resources.GetString("Event_6_2");
                break;

            // Relay Board relay activation group
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivationGroup:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_common_restored");
                else
                    EventText = Resources.GetString("Event_6_common");
                break;
            
            // Digital Output activation group zone
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.DigitalOutputActivationGroupZone:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_4_restored");
                else
                    EventText = Resources.GetString("Event_6_4");
                break;

            // Relay Board relay activation group zone
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.RelayBoardRelayActivationGroupZone:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_5_restored");
                else
                    EventText = Resources.GetString("Event_6_5");
                break;

            // Infrared generator activation
            case (byte)SagittariusEventSubtypes.OutputsActivationEvent.InfraredGeneratorActivation:
                if (e.IsRestored)
                    EventText = Resources.GetString("Event_6_6_restored");
                else
                    EventText = Resources.GetString("Event_6_6");
                break;
            }
        }
    }
}
