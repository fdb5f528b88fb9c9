/*
 * Lists the local child devices of the expander the network devices table announces, and fills
 * their RSSI, decibel, grade and last-connection cells from the static or the dynamic child link
 * quality manager, as the routing mode says. The selection handler rebuilds the rows, tags each
 * one with its ChildDevice and then calls RefreshUI. RefreshUI alone updates the values later
 * without rebuilding the rows.
 */
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Pages.LinksQuality
{
	/// <summary>
	/// The child devices of the network device selected in the network devices table, with the
	/// link values of the static or the dynamic child manager as the routing mode says. A
	/// double-click opens a child's link history.
	/// </summary>
	public class SubsystemLinksTablePanel : UserControl
	{
		public SubsystemLinksTablePanel()
		{
			// With Icon and Name at cells 0 and 1, these value columns are cells 2 to 6, the
			// indexes RefreshUI writes.
			Table = LinksTables.NewTable("MainModemRSSI", "BackupModemRSSI", "dB", "Link", "LastConnection");
			Table.CellDoubleClick += (sender, e) =>
			{
				// A double-click with no row selected does nothing.
				if (Table.SelectedRows.Count > 0)
				{
					LinksTables.ShowHistory(this, (ChildDevice)Table.SelectedRows[0].Tag);
				}
			};
			Controls.Add(Table);
		}

		public DataGridView Table { get; private set; }

		public void NetworkDevicesTable_SelectedNetworkDeviceChanged(object sender, SelectedNetworkDeviceChangedEventArgs e)
		{
			// Cleared first, so a selection that is null or not an Expander leaves the table empty
			// instead of showing the previous children.
			Table.Rows.Clear();
			Expander expander = e.NetworkDevice as Expander;
			if (expander == null)
			{
				return;
			}
			foreach (ChildDevice child in expander.LocalChildDevices)
			{
				ChildDeviceData data = ChildDeviceUtils.GetData(child);
				// Each row is labelled as the device name followed by its number, such as "name
				// #12".
				int index = Table.Rows.Add(LinksTables.Icon(data.Images), string.Format("{0} #{1}", data.Name, child.Number));
				Table.Rows[index].Tag = child;
			}
			RefreshUI();
		}

		/// <summary>Shows the current link values of the listed children still in the system.</summary>
		public void RefreshUI()
		{
			bool isStatic = SagittariusSystem.Instance.RoutingMode.IsStatic();
			foreach (DataGridViewRow row in Table.Rows)
			{
				ChildDevice child = (ChildDevice)row.Tag;
				// The parent expander's hardware number and the child number together form the key
				// for every manager call below.
				int network = child.ParentExpander.HWNumber;
				// A child removed or replaced since the rows were built keeps its old values
				// instead of being looked up.
				if (SagittariusSystemManager.Instance.GetChildDevice(network, child.Number) != child)
				{
					continue;
				}
				if (isStatic)
				{
					row.Cells[2].Value = ChildDeviceLinkQualityManager_Static.GetCurrentMainModemRSSIValue(network, child.Number);
					row.Cells[3].Value = ChildDeviceLinkQualityManager_Static.GetCurrentBackupModemRSSIValue(network, child.Number);
					row.Cells[4].Value = ChildDeviceLinkQualityManager_Static.GetCurrentDecibelValue(network, child.Number);
					row.Cells[5].Value = ChildDeviceLinkQualityManager_Static.GetCurrentEvaluationValue(network, child.Number);
					// The last-connection cell stays empty until the device has sent a reading.
					row.Cells[6].Value = LastConnection(ChildDeviceLinkQualityManager_Static.GetLastConnectionTimeCounter(network, child.Number),
						ChildDeviceLinkQualityManager_Static.GetLastUpdateTimespan(network, child.Number));
				}
				else
				{
					row.Cells[2].Value = ChildDeviceLinkQualityManager_Dynamic.GetCurrentMainModemRSSIValue(network, child.Number);
					row.Cells[3].Value = ChildDeviceLinkQualityManager_Dynamic.GetCurrentBackupModemRSSIValue(network, child.Number);
					row.Cells[4].Value = ChildDeviceLinkQualityManager_Dynamic.GetCurrentDecibelValue(network, child.Number);
					row.Cells[5].Value = ChildDeviceLinkQualityManager_Dynamic.GetCurrentEvaluationValue(network, child.Number);
					row.Cells[6].Value = LastConnection(ChildDeviceLinkQualityManager_Dynamic.GetLastConnectionTimeCounter(network, child.Number),
						ChildDeviceLinkQualityManager_Dynamic.GetLastUpdateTimespan(network, child.Number));
				}
			}
			Table.AutoResizeColumns();
		}

		/// <summary>Empty until a reading came: a reset leaves the counter at its maximum.</summary>
		private static string LastConnection(int counter, System.TimeSpan span)
		{
			// For example, a counter of int.MaxValue gives "", while any other counter shows the
			// timespan, such as "00:01:30".
			return counter == int.MaxValue ? "" : span.ToString();
		}
	}
}
