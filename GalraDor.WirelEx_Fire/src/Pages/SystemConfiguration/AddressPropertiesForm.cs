using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
	/// <summary>
	/// Chooses what a translator table row's loop address stands for: one of the translator's
	/// child devices that no row holds, or nothing; OK when the row changed. Its title is the loop
	/// address the table shows.
	/// </summary>
	public class AddressPropertiesForm : Form
	{
		private readonly TranslatorTable.Row row;

		public AddressPropertiesForm(TranslatorTable.Row row)
		{
			this.row = row;
			Button ok = PageLayout.SetUpDialog(this, (row.LoopAddress - 1).ToString(), 120, (sender, e) => Apply());
			DevicesComboBox = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
			DevicesComboBox.Items.Add("");
			DevicesComboBox.Items.AddRange(new[] { row.Device }.Where(d => d != null).Concat(row.Table.UnplacedDevices).Select(d => (object)new Item(d)).ToArray());
			DevicesComboBox.SelectedIndex = row.Device == null ? 0 : 1;
			Controls.Add(DevicesComboBox);
			Controls.Add(ok);
		}

		public ComboBox DevicesComboBox { get; private set; }

		private void Apply()
		{
			Item item = DevicesComboBox.SelectedItem as Item;
			ChildDevice device = item == null ? null : item.Device;
			if (device == row.Device)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}
			if (device == null)
				row.InitializeRowData(TranslatorTable.Row.RowType.Empty);
			else
				row.SetDevice(device);
			DialogResult = DialogResult.OK;
		}

		private class Item
		{
			public readonly ChildDevice Device;

			public Item(ChildDevice device)
			{
				Device = device;
			}

			public override string ToString()
			{
				return string.Format("{0} #{1} {2}", ChildDeviceUtils.GetData(Device).Name, Device.Number, Device.Comment);
			}
		}
	}
}
