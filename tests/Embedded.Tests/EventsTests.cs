using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.IO.RS232;
using Xunit;
using Kind = GalraDor.WirelEx_Fire.IO.RS232.CompactEventData.ECompactEventType;

namespace Embedded.Tests
{
    public class EventsTests
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// Builds an 8-byte record: byte 0 is the type with RESTORED_FLAG OR-ed in when restored,
        /// then subtype, network device and field A, then four zero bytes.
        /// </summary>
        private static byte[] Record(SagittariusEvent.ESagittariusEventType type, byte subtype, byte networkDevice, byte fieldA = 0, bool restored = false)
        {
            return new byte[] { (byte)((byte)type | (restored ? SagittariusEvent.RESTORED_FLAG : 0)), subtype, networkDevice, fieldA, 0, 0, 0, 0 };
        }

        /// <summary>
        /// Power-on from network device 0; internal so the other test classes can seed it as well.
        /// </summary>
        internal static readonly byte[] TranslatorPowerOn = Record(SagittariusEvent.ESagittariusEventType.PowerOn, 0, 0);
        /// <summary>
        /// Arming record from network device 0, used to fill the event ring.
        /// </summary>
        private static readonly byte[] Filler = Record(SagittariusEvent.ESagittariusEventType.ArmingsDisarmings, 2, 0);

        /// <summary>
        /// Child alarm with subtype 1; field A carries the child number, so Alarm(1, 2) is child 2
        /// of network device 1.
        /// </summary>
        private static byte[] Alarm(byte networkDevice, byte child, bool restored = false)
        {
            return Record(SagittariusEvent.ESagittariusEventType.ChildDeviceAlarm, 1, networkDevice, child, restored);
        }

        /// <summary>A translator stand-in (network device 0, dynamic routing) with these events pushed.</summary>
        internal static SagittariusRS232API Unit(DeviceStandIn device, params byte[][] events)
        {
            BackgroundWorker worker = new BackgroundWorker();
            SagittariusRS232API api = SagittariusRS232API.GetInstance(device.Port);
            api.WaitConnection(worker, GalraDor.WirelEx_Fire.Settings.AccessCode);
            // The ROM write goes over the API's own connection and comes before any event is
            // pushed.
            DeviceStandIn.Write(api, true, AddressTable.ROM_RF_DEVICE_ADDRESS, 0xE0, 0x01);
            foreach (byte[] record in events)
            {
                // Records are pushed in argument order, which the tests' expected row orders
                // depend on.
                api.PushEvent(worker, record);
            }
            return api;
        }

        /// <summary>Runs the UI until done, closing the message boxes the program shows.</summary>
        internal static void Pump(Func<bool> done)
        {
            // A Windows Forms timer ticks on the UI thread during DoEvents, so dialogs are closed
            // while the loop below is pumping.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (sender, e) =>
                {
                    // Copied to an array before closing, since closing a form changes
                    // Application.OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Name != "MainForm").ToArray())
                        dialog.Close();
                };
                closer.Start();
                // A 60 s deadline keeps a missing result from hanging the test run.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // done is checked again, so a timeout fails here instead of returning quietly.
            Assert.True(done());
        }

        private static int EventRows(MainForm form)
        {
            // Searches the events panel's children recursively by name; indexing [0] throws if the
            // grid is not found.
            return ((DataGridView)form.EventsPanel.Controls.Find("EventsDataGridView", true)[0]).Rows.Count;
        }

        internal static MainForm Start(DeviceStandIn device)
        {
            GalraDor.WirelEx_Fire.Settings.PortName = device.Port;
            MainForm form = new MainForm(WirelExSystemTests.Write(WirelExSystemTests.Project));
            form.Show();
            form.Connect();
            return form;
        }

        [Fact]
        public void ReplayedAndNewEventsReachTheEventsTabAndTheStatusTables()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                // Eight records pushed, seven rows expected: by the kinds asserted below, the
                // alarm pushed before the translator's power-on is not shown, and the rest appear
                // in push order.
                SagittariusRS232API api = Unit(device,
                    Alarm(1, 1), TranslatorPowerOn,
                    Alarm(1, 2), Record(SagittariusEvent.ESagittariusEventType.PowerOn, 0, 1),
                    Alarm(1, 1), Alarm(0, 1), Alarm(0, 1, true),
                    Record(SagittariusEvent.ESagittariusEventType.NetworkDeviceFault, 3, 2));
                using (MainForm form = Start(device))
                {
                    Pump(() => EventRows(form) == 7);
                    // Child 1/1 keeps the later alarm, 1/2 is clear after network device 1's
                    // power-on, and 0/1 is clear after its restore.
                    Assert.Equal(FChildDeviceStatusFlags.FireAlarm, ChildDeviceStatusManager.GetCurrentStatus(1, 1));
                    Assert.Equal(FChildDeviceStatusFlags.None, ChildDeviceStatusManager.GetCurrentStatus(1, 2));
                    Assert.Equal(FChildDeviceStatusFlags.None, ChildDeviceStatusManager.GetCurrentStatus(0, 1));
                    Assert.Equal(FNetworkDeviceStatusFlags.MainPowerSupplyFault, NetworkDeviceStatusManager.GetCurrentStatus(2));
                    Assert.Equal(new[] { Kind.Info, Kind.Alarm, Kind.Info, Kind.Alarm, Kind.Alarm, Kind.AlarmRestored, Kind.Fault },
                        form.EventsPanel.CompactEventRows.Select(row => row.EventType).ToArray());

                    // A child fault for device 1, child 2, pushed while connected must arrive as
                    // the eighth row and set RadioLinkFault.
                    api.PushEvent(worker, Record(SagittariusEvent.ESagittariusEventType.ChildDeviceFault, 3, 1, 2));
                    Pump(() => EventRows(form) == 8);
                    Assert.Equal(FChildDeviceStatusFlags.RadioLinkFault, ChildDeviceStatusManager.GetCurrentStatus(1, 2));

                    // After disconnecting, the test waits for IsConnecting to drop before checking
                    // that Connect can be used again.
                    form.Disconnect();
                    Pump(() => !form.IsConnecting);
                    Assert.True(form.ConnectMenuItem.Enabled);
                    form.Close();
                }
            }
        }

        [Fact]
        public void AWrappedRingIsReadOldestFirst()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                // 254 fillers plus six records make 260; a last-event pointer of 4 fits a ring of
                // 256 slots that has wrapped by four (260 − 256).
                byte[][] events = Enumerable.Repeat(Filler, 254)
                    .Concat(new[] { TranslatorPowerOn, Alarm(1, 1), Alarm(1, 1, true), Alarm(1, 2), Filler, Filler }).ToArray();
                SagittariusRS232API api = Unit(device, events);
                Assert.Equal(4, api.GetLastEventPointer(worker));
                using (MainForm form = Start(device))
                {
                    // Six rows expected: the power-on, the three alarm records and the two fillers
                    // after them, so reading starts at the oldest record still stored.
                    Pump(() => EventRows(form) == 6);
                    // Child 1/1 is clear because its alarm was restored; child 2 still shows the
                    // alarm.
                    Assert.Equal(FChildDeviceStatusFlags.None, ChildDeviceStatusManager.GetCurrentStatus(1, 1));
                    Assert.Equal(FChildDeviceStatusFlags.FireAlarm, ChildDeviceStatusManager.GetCurrentStatus(1, 2));
                    form.Disconnect();
                    Pump(() => !form.IsConnecting);
                    form.Close();
                }
            }
        }

        [Fact]
        public void ParseDecodesEventsAndRefusesTheRest()
        {
            // 0x81 is ChildDeviceAlarm with the restored flag; the other seven bytes map in order
            // to subtype, network device, A, B, U, St and device type.
            SagittariusEvent alarm = SagittariusEvent.Parse(new byte[] { 0x81, 1, 3, 7, 1, 90, 2, 5 });
            Assert.Equal(SagittariusEvent.ESagittariusEventType.ChildDeviceAlarm, alarm.Type);
            Assert.True(alarm.IsRestored);
            Assert.False(alarm.IsUnknownSystem);
            Assert.Equal(new[] { 1, 3, 7, 1, 90, 2, 5 }, new[] { alarm.Subtype, alarm.NetworkDeviceNumber, alarm.FieldA, alarm.FieldB, alarm.FieldU, alarm.FieldSt, alarm.DeviceType });
            // All-0xFF records, an unknown type byte and records shorter than 8 bytes all parse to
            // null.
            Assert.Null(SagittariusEvent.Parse(Enumerable.Repeat((byte)0xFF, 8).ToArray()));
            Assert.Null(SagittariusEvent.Parse(new byte[] { 9, 0, 0, 0, 0, 0, 0, 0 }));
            Assert.Null(SagittariusEvent.Parse(new byte[] { 1, 0, 0 }));
        }

        [Fact]
        public void ConnectingToASilentPortReportsNoAnswer()
        {
            using (DeviceStandIn device = new DeviceStandIn(silent: true))
            {
                // The timeout is a static setting, so it is saved, shortened to 1000 so the failed
                // connect ends quickly, and restored in finally.
                int timeout = GalraDor.Sagittarius.RS232API.Settings.TIMEOUT_TEST_CONNECTION;
                GalraDor.Sagittarius.RS232API.Settings.TIMEOUT_TEST_CONNECTION = 1000;
                try
                {
                    using (MainForm form = Start(device))
                    {
                        Pump(() => !form.IsConnecting);
                        // With nothing answering, the status bar must show the no-answer message
                        // and Connect must be enabled again.
                        Assert.Equal(GalraDor.WirelEx_Fire.Localization.RS232_Messages.Message_NoAnswer, form.StatusLabel.Text);
                        Assert.True(form.ConnectMenuItem.Enabled);
                        form.Close();
                    }
                }
                finally
                {
                    GalraDor.Sagittarius.RS232API.Settings.TIMEOUT_TEST_CONNECTION = timeout;
                }
            }
        }
    }
}
