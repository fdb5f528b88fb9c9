using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Pages;
using GalraDor.WirelEx_Fire.Pages.LinksQuality;
using Xunit;

namespace Embedded.Tests
{
    public class LinksTests
    {
        /// <summary>
        /// Returns a cell's raw Value, so asserts compare both numbers and formatted strings.
        /// </summary>
        private static object Cell(DataGridView table, int row, int column)
        {
            return table.Rows[row].Cells[column].Value;
        }

        [Fact]
        public void LinkValuesOfTheUnitReachTheLinksTablesAndTheHistory()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = EventsTests.Unit(device, EventsTests.TranslatorPowerOn);
                // Expander 1 graded 1 (best), expander 2 graded 2; translator child 1 at level 20;
                // noise 30 and 10 packets heard; expander 2 hangs from expander 1.
                DeviceStandIn.Write(api, false, AddressTable.RAM_QUALITY1, 0x24);
                DeviceStandIn.Write(api, false, AddressTable.RAM_LINK_LEVELS, 20);
                DeviceStandIn.Write(api, false, AddressTable.RSSI_AVERAGE, 30, 10);
                DeviceStandIn.Write(api, false, AddressTable.RAM_EXPANDERS_PARENTS + 2, 1);
                using (MainForm form = EventsTests.Start(device))
                {
                    // Brings forward the tab holding LinksPanel before waiting on its tables.
                    form.Pages.SelectedTab = form.Pages.TabPages.Cast<TabPage>().Single(tab => tab.Controls.Contains(form.LinksPanel));
                    DataGridView networkDevices = ((NetworkDevicesLinksTablePanel)form.LinksPanel.Controls.Find("NetworkDevicesLinksTablePanel", true)[0]).Table;
                    // Waits for four network-device rows and for the translator row's fifth column
                    // to read "4.0 %" before checking the rest.
                    EventsTests.Pump(() => networkDevices.Rows.Count == 4 && "4.0 %".Equals(Cell(networkDevices, 0, 4)));
                    Assert.Equal("-95 dBm", Cell(networkDevices, 0, 5));
                    // Columns 2–4 of the second row, then columns 2–3 of the third; the 1 expected
                    // there matches the parent written at RAM_EXPANDERS_PARENTS + 2.
                    Assert.Equal(new object[] { 0, 5, "4.0 %" }, Enumerable.Range(2, 3).Select(c => Cell(networkDevices, 1, c)));
                    Assert.Equal(new object[] { 1, 0 }, new[] { Cell(networkDevices, 2, 2), Cell(networkDevices, 2, 3) });

                    // Moving the current cell to the translator row fills the child table below.
                    networkDevices.CurrentCell = networkDevices.Rows[0].Cells[1];
                    DataGridView children = form.LinksPanel.SubsystemTablePanel.Table;
                    // Expected child columns 2–5: the level 20, an empty cell, 30 and 5.
                    Assert.Equal(new object[] { 20, null, 30, 5 }, Enumerable.Range(2, 4).Select(c => Cell(children, 0, c)));
                    Assert.Contains("Link 5: 1", form.LinksPanel.SummaryPanel.SummaryLabel.Text);

                    children.CurrentCell = children.Rows[0].Cells[1];
                    // OnCellDoubleClick is protected, so it is called by reflection to act as a
                    // double-click on the first child, which opens the history form.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(children, new object[] { new DataGridViewCellEventArgs(1, 0) });
                    LinksQualityHistoryForm history = Application.OpenForms.OfType<LinksQualityHistoryForm>().Single();
                    Chart chart = (Chart)history.Controls.Find("HistoryChart", true)[0];
                    // At least two points must arrive; every main-modem SNR point reads 30 and the
                    // latest noise point reads −95.
                    EventsTests.Pump(() => chart.Series["MainModemSNR"].Points.Count > 1);
                    Assert.All(chart.Series["MainModemSNR"].Points, point => Assert.Equal(30, point.YValues[0]));
                    Assert.Equal(-95, chart.Series["Noise"].Points.Last().YValues[0]);
                    history.Close();

                    form.Disconnect();
                    EventsTests.Pump(() => !form.IsConnecting);
                    form.Close();
                }
            }
        }

        /// <summary>
        /// A main-modem link for child child of network device 0 at RSSI level level.
        /// </summary>
        private static ChildDeviceLinkQualityData Link(int child, int level)
        {
            return new ChildDeviceLinkQualityData(0, child) { IsMainModem = true, RSSIValue = level };
        }

        [Fact]
        public void TheRoutingModePicksTheChildManagerAndLevelsAreGradedByDecibels()
        {
            foreach (string mode in new[] { "Static", "Dynamic" })
            {
                // Switches the routing mode in the project text and adds a second translator
                // child, so each manager has two links to show.
                SagittariusSystem.Instance.Load(WirelExSystemTests.Write(WirelExSystemTests.Project
                    .Replace("Dynamic", mode).Replace("</Translator>", "<ChildDevice Number=\"2\" Type=\"1\" Subtype=\"0\" RFAddress=\"4100\" Parameters=\"0\"/></Translator>")));
                // 6 and 7 give 9 and 10 dB, on each side of the 10 dB step; 12 and 13 give 18 and 20 dB.
                ChildDeviceLinkQualityManager_Static.BulkUpdateCurrentValue(new[] { Link(1, 6), Link(2, 7) });
                // Both managers get values in each pass; only the expected grades tell which one
                // the panel read.
                ChildDeviceLinkQualityManager_Dynamic.BulkUpdateCurrentValue(new[] { Link(1, 12), Link(2, 13) });
                using (SubsystemLinksTablePanel panel = new SubsystemLinksTablePanel())
                {
                    // Calls the selection handler directly with a null sender, as if the
                    // translator had been picked.
                    panel.NetworkDevicesTable_SelectedNetworkDeviceChanged(null, new SelectedNetworkDeviceChangedEventArgs(SagittariusSystem.Instance.Translator));
                    // Column 5 holds the grade: 2 and 3 in static mode, 3 and 4 in dynamic.
                    int[] expected = mode == "Static" ? new[] { 2, 3 } : new[] { 3, 4 };
                    Assert.Equal(expected, panel.Table.Rows.Cast<DataGridViewRow>().Select(row => (int)row.Cells[5].Value));
                }
            }
        }
    }
}
