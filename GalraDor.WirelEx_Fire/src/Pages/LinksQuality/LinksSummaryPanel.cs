/*
 * Shows, for the network device the network devices table announces, a label with its name and
 * shown number, how many of its local child devices sit at each link grade 0 to 5, its average
 * traffic and its noise. The selection handler stores the device and calls RefreshUI, and
 * RefreshUI can be called again later to reread the managers' current values. A device that is no
 * longer the one the system manager holds for its hardware number blanks the label.
 */
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.Pages.LinksQuality
{
	/// <summary>
	/// A short summary of the subsystem selected in the network devices table: its child device
	/// links counted by grade (0 to 5, as the subsystem table reads them), its average traffic and
	/// its noise.
	/// </summary>
	public class LinksSummaryPanel : UserControl
	{
		private NetworkDevice networkDevice;

		public LinksSummaryPanel()
		{
			SummaryLabel = new Label { AutoSize = true };
			Controls.Add(SummaryLabel);
		}

		public Label SummaryLabel { get; private set; }

		public void NetworkDevicesTable_SelectedNetworkDeviceChanged(object sender, SelectedNetworkDeviceChangedEventArgs e)
		{
			networkDevice = e.NetworkDevice;
			RefreshUI();
		}

		public void RefreshUI()
		{
			NetworkDevice device = networkDevice;
			// Catches a null selection and a device removed or replaced since it was announced, so
			// no manager is asked about a device that left the system.
			if (device == null || SagittariusSystemManager.Instance.GetNetworkDevice(device.HWNumber) != device)
			{
				SummaryLabel.Text = "";
				return;
			}
			int number = device.HWNumber;
			Expander expander = device as Expander;
			// Each slot counts the children at that grade: two children at grade 3 and one at
			// grade 5 give 0,0,0,2,0,1.
			int[] grades = new int[6];
			if (expander != null)
			{
				bool isStatic = SagittariusSystem.Instance.RoutingMode.IsStatic();
				foreach (ChildDevice child in expander.LocalChildDevices)
				{
					grades[isStatic ? ChildDeviceLinkQualityManager_Static.GetCurrentEvaluationValue(number, child.Number)
						: ChildDeviceLinkQualityManager_Dynamic.GetCurrentEvaluationValue(number, child.Number)]++;
				}
			}
			// Routers show Number + 1 and other devices their hardware number, as the network
			// devices table shows them.
			SummaryLabel.Text = string.Format("{0} #{1}\n{2}\n{3}: {4:0.0} %\n{5}: {6}",
				LinksTables.Name(device), device is Router ? device.Number + 1 : number,
				string.Join("\n", grades.Select((count, grade) => string.Format("Link {0}: {1}", grade, count))),
				Charts.Axis_Traffic, NetworkDeviceTrafficManager.GetAverageTrafficValue(number),
				Charts.Axis_Noise, LinksTables.Noise(NetworkDeviceTrafficManager.GetAverageRSSIValue(number)));
		}
	}
}
