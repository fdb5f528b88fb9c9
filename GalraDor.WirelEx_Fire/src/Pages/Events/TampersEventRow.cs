using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.IO.RS232;

/// <summary>
/// Tampers Event Row
/// </summary>
namespace GalraDor.WirelEx_Fire.Pages.Events
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Tampers event row
    /// </summary>
    internal class TampersEventRow : EventRow
    {
        // Field that represents request for restoration
        private bool isRestored;

        /// <summary>
        /// Dynamic constructor
        /// </summary>
        /// <param name="e">Event</param>
        public TampersEventRow(SagittariusEvent e) : base(e)
        {
            // Kept in a field because the CompactEventData getter runs after construction and has
            // no event to read from.
            isRestored = e.IsRestored;

            // Highlight tamper alarms
            if (Settings.EventsHighlightAlarmsAndFaults)
            {
                // Tampers are highlighted with the fault colours: Color_FaultRestored when
                // restored, Color_Fault otherwise.
                Color c = isRestored ? Settings.Color_FaultRestored : Settings.Color_Fault;
                foreach (DataGridViewCell cell in this.Cells)
                {
                    cell.Style.BackColor = c;
                }
            }
            // Call points and repeaters are filled as network devices, detectors and sirens as
            // child devices. The router tamper subtypes get text but no device data here.
            switch (e.Subtype)
            {
            // Detector tampered
            // Siren tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.DetectorTampered:
            case (byte)SagittariusEventSubtypes.TampersEvent.SirenTampered:
                SetChildDeviceData(e);
                break;
            // Call Point tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.CallPointTampered:
            // Repeater tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.RepeaterTampered:
                SetNetworkDeviceData(e);
                break;
            }
        }

        /// <summary>
        /// Sets event message
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void SetEventMessage(SagittariusEvent e)
        {
            switch (e.Subtype)
            {
            // Detector tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.DetectorTampered:
            {
                // Only detector tampers have a restored text. The other tamper subtypes use one
                // text either way.
                if (e.IsRestored)
                    this.EventText = Resources.GetString("Event_7_0_restored");
                else
                    this.EventText = Resources.GetString("Event_7_0");
                break;
            }
            // Call Point tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.CallPointTampered:
                this.EventText = Resources.GetString("Event_7_1");
                break;
            // Siren tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.SirenTampered:
                this.EventText = Resources.GetString("Event_7_2");
                break;
            // Repeater tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.RepeaterTampered:
                this.EventText = Resources.GetString("Event_7_3");
                break;
            // Router detector tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.RouterDetectorTampered:
                this.EventText = Resources.GetString("Event_7_4");
                break;
            // Router call point tampered
            case (byte)SagittariusEventSubtypes.TampersEvent.RouterCallPointTampered:
                this.EventText = Resources.GetString("Event_7_5");
                break;
            }
        }

        /// <summary>
        /// Gets CompactEventData of the current Event
        /// </summary>
        public override CompactEventData CompactEventData
        {
            get
            {
                // Whatever the base sets, a tamper is always reported as Fault or FaultRestored.
                var data = base.CompactEventData;
                // Checks if it's a restore
                if (isRestored)
                {
                    // Restored fault
                    data.EventType = CompactEventData.ECompactEventType.FaultRestored;
                }
                else
                {
                    // Fault
                    data.EventType = CompactEventData.ECompactEventType.Fault;
                }
                return data;
            }
        }
    }
}
