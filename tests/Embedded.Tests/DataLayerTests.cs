/*
 * Tests the runtime and history data sets against a sample project. They cover rows that follow
 * the system map and its add and remove events, status updates with trimmed histories, analog
 * values converted per device type, link quality and traffic values, and the Debug page that lists
 * the runtime tables. All but the last test call LoadProject first; the last opens the same
 * project through MainForm. The data sets reached through DataManager are shared, so each test
 * relies on that load to set up the rows it asserts. The status test lowers the static
 * Settings.LinksMaxSamples and restores it in a finally block, so an assert that fails still
 * leaves other tests the normal limit.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.History;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using Xunit;

namespace Embedded.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Loads the project file that WirelExSystemTests.Write produces into the shared system, so
        /// each caller starts from the same devices.
        /// </summary>
        private static void LoadProject()
        {
            SagittariusSystem.Instance.Load(WirelExSystemTests.Write(WirelExSystemTests.Project));
        }

        /// <summary>
        /// Returns one network device number per row, sorted, so duplicates show up (two rows of
        /// device 1 give 1, 1) and the assertions do not depend on row order.
        /// </summary>
        private static int[] Devices(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => (int)row["NetworkDeviceNumber"]).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void RuntimeRowsFollowTheSystem()
        {
            LoadProject();
            var runtime = DataManager.RuntimeDataSet;
            // The project is expected to give network devices 0, 1, 2 and 16, with analog rows for
            // one child of device 0 and two children of device 1.
            Assert.Equal(new[] { 0, 1, 2, 16 }, Devices(runtime.NetworkDeviceStatus));
            Assert.Equal(new[] { 0, 1, 1 }, Devices(runtime.ChildDeviceAnalogValues));
            Assert.Equal(7, runtime.RFDeviceLinkQuality_Static.Rows.Count);

            // a refused add or reset leaves its table out of load mode
            Action[] refused =
            {
                () => runtime.ChildDeviceAnalogValues.AddDeviceRow(1, 1),
                () => runtime.ChildDeviceLinkQuality_Dynamic.AddDeviceRow(1, 1),
                () => runtime.NetworkDeviceLinkQuality_Dynamic.AddDeviceRow(1),
                () => runtime.ChildDeviceAnalogValues.ResetValues(9, 9),
                () => runtime.ChildDeviceLinkQuality_Dynamic.ResetChildDeviceValues(9, 9),
            };
            // Record.Exception returns the exception instead of failing the test, so each action
            // must throw, and the data set's state is checked after every one.
            foreach (Action action in refused)
            {
                Assert.NotNull(Record.Exception(action));
                Assert.True(runtime.EnforceConstraints);
            }

            // Of devices 0, 1, 2 and 16, only 0 and 2 remain after these two events, so router
            // event 0 removes device 16. Child status keeps only device 0's children, which shows
            // that device 1's children go with their expander.
            ExpanderInterfaceEvents.FireDeviceRemoved(this, new ExpanderSingleEventArgs(1));
            RouterInterfaceEvents.FireDeviceRemoved(this, new RouterSingleEventArgs(0));
            Assert.Equal(new[] { 0, 2 }, Devices(runtime.NetworkDeviceTraffic));
            Assert.Equal(new[] { 0 }, Devices(runtime.ChildDeviceStatus));

            // Adding child 5 of device 2 gives that device a dynamic link quality row, and device
            // 1's rows are already gone, so the list is 0 and 2.
            ChildDeviceInterfaceEvents.FireSingleDeviceAdded(this, new ChildDeviceSingleEventArgs(2, 5));
            Assert.Equal(new[] { 0, 2 }, Devices(runtime.ChildDeviceLinkQuality_Dynamic));

            // Clearing the system is expected to empty both status tables; a sum of 0 checks both
            // at once.
            SagittariusSystem.Instance.Clear();
            Assert.Equal(0, runtime.NetworkDeviceStatus.Rows.Count + runtime.ChildDeviceStatus.Rows.Count);
        }

        [Fact]
        public void StatusUpdatesAreCurrentAndKeptInATrimmedHistory()
        {
            LoadProject();
            int max = Settings.LinksMaxSamples;
            // With the limit at 3, the five updates below overflow it.
            Settings.LinksMaxSamples = 3;
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    // Five identical updates for device 1 are expected to leave 3 history rows,
                    // not 5.
                    NetworkDeviceStatusManager.UpdateCurrentStatus(1, FNetworkDeviceStatusFlags.RadioLinkFault, FNetworkDeviceStatusFlags.None);
                }
                // Device 2 gets one update, so its history holds 1 row and its current status is
                // kept apart from device 1's.
                NetworkDeviceStatusManager.UpdateCurrentStatus(2, FNetworkDeviceStatusFlags.MainPowerSupplyFault, FNetworkDeviceStatusFlags.None);
                Assert.Equal(FNetworkDeviceStatusFlags.RadioLinkFault, NetworkDeviceStatusManager.GetCurrentStatus(1));
                // room is made before the new row, so the history holds LinksMaxSamples rows
                Assert.Equal(3, NetworkDeviceStatusManager.GetStatusHistory(1).Count);
                Assert.Equal(1, NetworkDeviceStatusManager.GetStatusHistory(2).Count);

                // Two updates of child 1:2 give it two history rows, while child 1:1, never
                // updated, has none; histories are kept per child.
                ChildDeviceStatusManager.UpdateCurrentStatus(1, 2, FChildDeviceStatusFlags.FireAlarm, FChildDeviceStatusFlags.None);
                Assert.Equal(FChildDeviceStatusFlags.FireAlarm, ChildDeviceStatusManager.GetCurrentStatus(1, 2));
                ChildDeviceStatusManager.UpdateCurrentStatus(1, 2, FChildDeviceStatusFlags.Tamper, FChildDeviceStatusFlags.None);
                Assert.Equal(2, ChildDeviceStatusManager.GetStatusHistory(1, 2).Count);
                Assert.Equal(0, ChildDeviceStatusManager.GetStatusHistory(1, 1).Count);

                // a row added and not yet accepted goes with the others when the device's history is cleared
                var history = DataManager.HistoryDataSet.ChildDeviceStatus;
                history.Rows.Add(history.NewDeviceRow(1, 2, DateTime.Now));
                ChildDeviceStatusManager.ClearStatusHistory(1, 2);
                Assert.Equal(0, ChildDeviceStatusManager.GetStatusHistory(1, 2).Count);

                // The resets apply per device: device 1 and its child 1:2 return to None, while
                // device 2 keeps MainPowerSupplyFault.
                ChildDeviceStatusManager.BulkResetCurrentStatus(1);
                NetworkDeviceStatusManager.ResetCurrentStatus(1);
                Assert.Equal(FNetworkDeviceStatusFlags.MainPowerSupplyFault, NetworkDeviceStatusManager.GetCurrentStatus(2));
                Assert.Equal(FChildDeviceStatusFlags.None, ChildDeviceStatusManager.GetCurrentStatus(1, 2));
                Assert.Equal(FNetworkDeviceStatusFlags.None, NetworkDeviceStatusManager.GetCurrentStatus(1));
            }
            finally
            {
                Settings.LinksMaxSamples = max;
            }
        }

        [Fact]
        public void AnalogValuesAreConvertedByDeviceType()
        {
            LoadProject();
            // child 1:1 is a smoke detector whose parameters select the high temperature table
            ChildDeviceAnalogValuesManager.UpdateCurrentValues(1, 1, 40, 100, 64, 0);
            Assert.Equal(40, ChildDeviceAnalogValuesManager.GetCurrentSmokeValue(1, 1));
            Assert.Equal(50, ChildDeviceAnalogValuesManager.GetCurrentTemperatureValue(1, 1));
            Assert.Equal(50, ChildDeviceAnalogValuesManager.GetCurrentContaminationValue(1, 1));
            Assert.Equal(1, ChildDeviceAnalogValuesManager.GetValuesHistory(1, 1).Count);

            // child 1:2 (a call point) has no analog values: nothing is stored
            ChildDeviceAnalogValuesManager.UpdateCurrentValues(1, 2, 40, 100, 64, 0);
            Assert.Null(ChildDeviceAnalogValuesManager.GetCurrentSmokeValue(1, 2));
            Assert.Equal(0, ChildDeviceAnalogValuesManager.GetValuesHistory(1, 2).Count);

            // After the reset the smoke value reads null, the same as for a device with no analog
            // values.
            ChildDeviceAnalogValuesManager.ResetCurrentValues(1, 1);
            Assert.Null(ChildDeviceAnalogValuesManager.GetCurrentSmokeValue(1, 1));
        }

        [Fact]
        public void LinkQualityUpdatesAndResets()
        {
            LoadProject();
            // Sets the shared connected flag before the dynamic update below.
            ConnectedNetworkDeviceManager.IsConnected = true;
            // The data is built for (1, 2) and read back through (2, 1), with its history kept
            // under device 1. A read value of 1 is expected as evaluation 5, and
            // ResetCurrentValues(2) brings it back to 0.
            NetworkDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentValue(new[] { new NetworkDeviceLinkQualityData_Dynamic(1, 2) { ReadedValue = 1 } });
            Assert.Equal(5, NetworkDeviceLinkQualityManager_Dynamic.GetCurrentEvaluationValue(2, 1));
            Assert.Equal(1, NetworkDeviceLinkQualityManager_Dynamic.GetValuesHistory(1).Count);
            NetworkDeviceLinkQualityManager_Dynamic.ResetCurrentValues(2);
            Assert.Equal(0, NetworkDeviceLinkQualityManager_Dynamic.GetCurrentEvaluationValue(2, 1));

            // Child 1:1 is heard by the main modem with RSSI 20 and a counter of 3; the 2:0 entry
            // has IsMainModem false.
            ChildDeviceLinkQualityData child = new ChildDeviceLinkQualityData(1, 1) { IsMainModem = true, RSSIValue = 20, LastConnectionTimeCounter = 3 };
            ChildDeviceLinkQualityData network = new ChildDeviceLinkQualityData(2, 0) { IsMainModem = false, RSSIValue = 4 };
            ChildDeviceLinkQualityManager_Static.BulkUpdateCurrentValue(new[] { child, network });
            // RSSI 20 reads back as 20 with evaluation 5, and the same entry later reads 30
            // decibels.
            Assert.Equal(20, ChildDeviceLinkQualityManager_Static.GetCurrentMainModemRSSIValue(1, 1));
            Assert.Equal(5, ChildDeviceLinkQualityManager_Static.GetCurrentEvaluationValue(1, 1));
            // A counter of 3 is expected to give 12 seconds, which is 4 seconds per count.
            Assert.Equal(TimeSpan.FromSeconds(12), ChildDeviceLinkQualityManager_Static.GetLastUpdateTimespan(1, 1));
            // The 2:0 entry gives network device 2 one static history row, and device 1 gets none.
            Assert.Equal(1, NetworkDeviceLinkQualityManager_Static.GetValuesHistory(2).Count);
            Assert.Equal(0, NetworkDeviceLinkQualityManager_Static.GetValuesHistory(1).Count);

            // Resetting network device 2 sets the 2:0 decibel value to 0 and leaves child 1:1 at
            // 30.
            NetworkDeviceLinkQualityManager_Static.ResetCurrentValues(2);
            Assert.Equal(0, ChildDeviceLinkQualityManager_Static.GetCurrentDecibelValue(2, 0));
            Assert.Equal(30, ChildDeviceLinkQualityManager_Static.GetCurrentDecibelValue(1, 1));

            // The dynamic manager gives the same child entry the same 30 decibels, but after its
            // bulk reset the RSSI reads null rather than 0.
            ChildDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentValue(new[] { child });
            Assert.Equal(30, ChildDeviceLinkQualityManager_Dynamic.GetCurrentDecibelValue(1, 1));
            ChildDeviceLinkQualityManager_Dynamic.BulkResetCurrentValues(1);
            Assert.Null(ChildDeviceLinkQualityManager_Dynamic.GetCurrentMainModemRSSIValue(1, 1));
        }

        [Fact]
        public void TrafficAveragesAreKeptPerDevice()
        {
            LoadProject();
            // The current RSSI of 33 and the average of 30 are kept apart; after these two calls
            // the history holds one row, and a reset makes the current RSSI null.
            NetworkDeviceTrafficManager.UpdateCurrentRSSIValue(1, 33);
            NetworkDeviceTrafficManager.UpdateAverageValues(1, 30, 10);
            Assert.Equal(33, NetworkDeviceTrafficManager.GetCurrentRSSIValue(1));
            Assert.Equal(30, NetworkDeviceTrafficManager.GetAverageRSSIValue(1));
            Assert.Equal(1, NetworkDeviceTrafficManager.GetValuesHistory(1).Count);
            NetworkDeviceTrafficManager.ResetCurrentValues(1);
            Assert.Null(NetworkDeviceTrafficManager.GetCurrentRSSIValue(1));
        }

        [Fact]
        public void DebugTabListsTheRuntimeTables()
        {
            // Opens the project through the form's constructor. It shows the form, selects the
            // Debug tab and runs DoEvents so the tab's handlers run before its controls are
            // searched.
            using (MainForm form = new MainForm(WirelExSystemTests.Write(WirelExSystemTests.Project)))
            {
                form.Show();
                form.Pages.SelectedTab = form.Pages.TabPages.Cast<TabPage>().First(tab => tab.Text == "Debug");
                Application.DoEvents();
                // Find with true searches every nested control and returns an array, so [0] throws
                // IndexOutOfRangeException if no control has that name.
                Control runtimePanel = form.DebugPanel.Controls.Find("RuntimeDataPanel", true)[0];
                ListView tables = (ListView)runtimePanel.Controls.Find("TablesListView", true)[0];
                Assert.Equal(7, tables.Items.Count);
                tables.Items[0].Selected = true;
                Application.DoEvents();
                DataGridView grid = (DataGridView)runtimePanel.Controls.Find("TableDataGridView", true)[0];
                // The grid should hold four data rows, not counting its placeholder for a new row.
                Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                form.Close();
            }
        }
    }
}
