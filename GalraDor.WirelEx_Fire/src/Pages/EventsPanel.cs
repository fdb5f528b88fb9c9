/*
 * Shows Sagittarius events in a read-only grid. AddEvent turns each event into rows through
 * EventRowFactory, drops the oldest rows once the configured cap is reached, scrolls to the newest
 * row and may play a sound. RefreshPage and CompactEventRows cast every grid row to EventRow, so
 * rows must come from that factory. The event-args class beside it carries a network device for
 * selection-change notifications.
 */
using System;
using System.Media;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.IO.RS232;
using GalraDor.WirelEx_Fire.Pages.Events;
using GalraDor.WirelEx_Fire.Properties;

namespace GalraDor.WirelEx_Fire.Pages
{
    public class SelectedNetworkDeviceChangedEventArgs : EventArgs
    {
        public NetworkDevice NetworkDevice { get; private set; }

        public SelectedNetworkDeviceChangedEventArgs(NetworkDevice networkDevice)
        {
            NetworkDevice = networkDevice;
        }
    }

    public partial class EventsPanel : UserControl
    {
        /// <summary>
        /// Matches AddEvent's signature so calls made on other threads can be passed to Invoke.
        /// </summary>
        private delegate void AddEventCallback(SagittariusEvent newEvent, bool enableSounds = false);

        public EventsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any selection is cleared at once, so rows never stay highlighted.
        /// </summary>
        private void EventsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            EventsDataGridView.ClearSelection();
        }

        public void AddEvent(SagittariusEvent newEvent, bool enableSounds = false)
        {
            // Invoke reruns AddEvent on the UI thread and blocks the caller until it finishes.
            if (InvokeRequired)
            {
                AddEventCallback call = AddEvent;
                Invoke(call, newEvent, enableSounds);
            }
            else
            {
                DataGridViewRow[] newRows = EventRowFactory.CreateRows(newEvent);

                // A null result adds no rows, but the sound check below still runs.
                if (newRows != null)
                {
                    // One oldest row is removed per new row, so a full grid keeps its size. With a
                    // cap of 100, 100 rows and 2 new rows, 2 are removed and 2 added, leaving 100.
                    if (EventsDataGridView.Rows.Count >= Settings.EventsMaxRecords)
                    {
                        for (int i = 0; i < newRows.Length; i++)
                        {
                            EventsDataGridView.Rows.RemoveAt(0);
                        }
                    }

                    foreach (DataGridViewRow newRow in newRows)
                    {
                        EventsDataGridView.Rows.Add(newRow);
                    }

                    EventsDataGridView.FirstDisplayedScrollingRowIndex = EventsDataGridView.Rows.Count - 1;
                }

                // A sound needs the setting, the caller's flag and a known system.
                if (Settings.EventsPlaySounds && enableSounds && (newEvent.IsUnknownSystem == false))
                {
                    // Tamper and both fault types play the fault sound, a child-device alarm plays
                    // the alarm sound, and other types are silent.
                    switch (newEvent.Type)
                    {
                        case SagittariusEvent.ESagittariusEventType.Tamper:
                        case SagittariusEvent.ESagittariusEventType.ChildDeviceFault:
                        case SagittariusEvent.ESagittariusEventType.NetworkDeviceFault:
                            SoundPlayer alarmSoundPlayer = new SoundPlayer(Resources.fault);
                            alarmSoundPlayer.Play();
                            break;
                        case SagittariusEvent.ESagittariusEventType.ChildDeviceAlarm:
                            SoundPlayer faultSoundPlayer = new SoundPlayer(Resources.alarm);
                            faultSoundPlayer.Play();
                            break;
                    }
                }
            }
        }

        public void Clear()
        {
            EventsDataGridView.Rows.Clear();
        }

        public void RefreshPage()
        {
            foreach (DataGridViewRow dataGridRow in EventsDataGridView.Rows)
            {
                EventRow eventRow = (EventRow) dataGridRow;
                eventRow.RefreshIconSize();
            }
        }

        public CompactEventData[] CompactEventRows
        {
            get
            {
                int rowsCount = EventsDataGridView.Rows.Count;

                CompactEventData[] eventsData = new CompactEventData[rowsCount];

                for (int i = 0; i < rowsCount; i++)
                {
                    EventRow eventRow = (EventRow) EventsDataGridView.Rows[i];
                    eventsData[i] = eventRow.CompactEventData;
                }

                return eventsData;
            }
        }
    }
}
