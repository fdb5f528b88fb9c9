/*
 * Hosts the network-device links table, a subsystem table and a summary panel. On load, the other
 * two panels subscribe to the table's selection-change event, and a one-second timer starts
 * refreshing all three. RefreshPage does that refresh at once and also rebuilds the table.
 */
using System;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Pages.LinksQuality;

namespace GalraDor.WirelEx_Fire.Pages
{
    public partial class LinksQualityPanel : UserControl
    {
        public LinksQualityPanel()
        {
            InitializeComponent();
        }

        private void LinksQualityPanel_Load(object sender, EventArgs e)
        {
            NetworkDevicesLinksTablePanel.SelectedNetworkDeviceChanged += SubsystemTablePanel.NetworkDevicesTable_SelectedNetworkDeviceChanged;
            NetworkDevicesLinksTablePanel.SelectedNetworkDeviceChanged += SummaryPanel.NetworkDevicesTable_SelectedNetworkDeviceChanged;

            UpdateTimer.Start();
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            NetworkDevicesLinksTablePanel.RefreshUI();
            SubsystemTablePanel.RefreshUI();
            SummaryPanel.RefreshUI();
        }

        public void RefreshPage()
        {
            NetworkDevicesLinksTablePanel.RefreshUI();
            // Only here is the table itself rebuilt; the timer tick just refreshes the UI.
            NetworkDevicesLinksTablePanel.RefreshTable();
            SubsystemTablePanel.RefreshUI();
            SummaryPanel.RefreshUI();
        }
    }
}
