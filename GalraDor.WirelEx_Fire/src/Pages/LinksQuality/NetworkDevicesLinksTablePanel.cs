using System;
using System.Drawing;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Pages.LinksQuality
{
	/// <summary>
	/// One row per translator, expander and router of the system: its parent network device, the
	/// grade of the link to that parent, and the average traffic and noise it hears. Selecting a
	/// row announces the device through SelectedNetworkDeviceChanged; a double-click opens the device's link history
	/// when the history window can draw it.
	/// </summary>
	public class NetworkDevicesLinksTablePanel : UserControl
	{
		private NetworkDevice announcedDevice;

		public event EventHandler<SelectedNetworkDeviceChangedEventArgs> SelectedNetworkDeviceChanged;

		public NetworkDevicesLinksTablePanel()
		{
			Table = LinksTables.NewTable("Parent", "Link", "Traffic", "Noise");
			Table.SelectionChanged += (sender, e) => AnnounceSelection();
			Table.CellDoubleClick += (sender, e) => LinksTables.ShowHistory(this, SelectedDevice);
			Controls.Add(Table);
		}

		public DataGridView Table { get; private set; }

		public NetworkDevice SelectedDevice
		{
			get { return Table.SelectedRows.Count == 0 ? null : (NetworkDevice)Table.SelectedRows[0].Tag; }
		}

		/// <summary>Rebuilds the rows from the loaded system.</summary>
		public void RefreshTable()
		{
			SagittariusSystem system = SagittariusSystem.Instance;
			Table.Rows.Clear();
			if (system.Translator != null)
			{
				AddRow(system.Translator, ExpanderUtils.GetData(system.Translator).Images, system.Translator.HWNumber);
			}
			foreach (Expander expander in system.Expanders)
			{
				ExpanderData data = ExpanderUtils.GetData(expander);
				AddRow(expander, data == null ? null : data.Images, expander.HWNumber);
			}
			foreach (Router router in system.Routers)
			{
				AddRow(router, RouterUtils.GetData(router).Images, router.Number + 1);
			}
			RefreshUI();
		}

		/// <summary>Shows the managers' current values of the devices still in the system.</summary>
		public void RefreshUI()
		{
			AnnounceSelection();
			bool isStatic = SagittariusSystem.Instance.RoutingMode.IsStatic();
			foreach (DataGridViewRow row in Table.Rows)
			{
				NetworkDevice device = (NetworkDevice)row.Tag;
				if (SagittariusSystemManager.Instance.GetNetworkDevice(device.HWNumber) != device)
				{
					continue;
				}
				int number = device.HWNumber;
				if (device is Translator)
				{
					row.Cells[2].Value = "";
					row.Cells[3].Value = "";
				}
				else if (isStatic)
				{
					row.Cells[2].Value = device.ParentExpander == null ? 0 : device.ParentExpander.HWNumber;
					row.Cells[3].Value = ChildDeviceLinkQualityManager_Static.GetCurrentEvaluationValue(number, 0);
				}
				else
				{
					int parent = NetworkDeviceLinkQualityManager_Dynamic.GetCurrentParentNetworkDeviceNumber(number);
					row.Cells[2].Value = parent;
					row.Cells[3].Value = NetworkDeviceLinkQualityManager_Dynamic.GetCurrentEvaluationValue(number, parent);
				}
				row.Cells[4].Value = string.Format("{0:0.0} %", NetworkDeviceTrafficManager.GetAverageTrafficValue(number));
				row.Cells[5].Value = LinksTables.Noise(NetworkDeviceTrafficManager.GetAverageRSSIValue(number));
			}
			Table.AutoResizeColumns();
		}

		private void AddRow(NetworkDevice device, DeviceImages images, int shownNumber)
		{
			int index = Table.Rows.Add(LinksTables.Icon(images), string.Format("{0} #{1}", LinksTables.Name(device), shownNumber));
			Table.Rows[index].Tag = device;
		}

		/// <summary>
		/// Raises SelectedNetworkDeviceChanged when the selection differs from the one last
		/// announced, so that a listener added after the table was filled learns it at the next
		/// refresh.
		/// </summary>
		private void AnnounceSelection()
		{
			NetworkDevice device = SelectedDevice;
			if (SelectedNetworkDeviceChanged != null && device != announcedDevice)
			{
				announcedDevice = device;
				SelectedNetworkDeviceChanged(this, new SelectedNetworkDeviceChangedEventArgs(device));
			}
		}
	}

	/// <summary>What the links tables share: the grid, the device names and icons, and the history window.</summary>
	internal static class LinksTables
	{
		internal static DataGridView NewTable(params string[] valueColumns)
		{
			DataGridView table = PageLayout.NewTable();
			table.Columns.Add(new DataGridViewImageColumn { Name = "Icon", HeaderText = "" });
			table.Columns.Add("DeviceName", "Name");
			foreach (string column in valueColumns)
			{
				table.Columns.Add(column, column);
			}
			return table;
		}

		internal static Image Icon(DeviceImages images)
		{
			if (images == null)
			{
				return null;
			}
			return Settings.UseSmallIcons ? images.SmallIcon : images.LargeIcon;
		}

		internal static string Name(NetworkDevice device)
		{
			Router router = device as Router;
			if (router != null)
			{
				return RouterUtils.GetData(router).Name;
			}
			ExpanderData data = ExpanderUtils.GetData((Expander)device);
			return data == null ? device.Type.ToString() : data.Name;
		}

		/// <summary>A noise reading in dBm (rssi × 1.5 − 140), as the history window shows it.</summary>
		internal static string Noise(int? rssi)
		{
			return rssi.HasValue ? string.Format("{0} dBm", rssi.Value * 1.5 - 140) : "";
		}

		/// <summary>
		/// Opens the history window of a child device, or of a network device with a parent
		/// expander in static routing: the devices whose history the window draws.
		/// </summary>
		internal static void ShowHistory(Control owner, RFDevice device)
		{
			if (device == null || device.ParentExpander == null
				|| (device is NetworkDevice && !SagittariusSystem.Instance.RoutingMode.IsStatic()))
			{
				return;
			}
			new LinksQualityHistoryForm(device).Show(owner.FindForm());
		}
	}
}
