using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
	/// <summary>
	/// Moves the device of a translator table row to another loop address; OK when it moved. A
	/// busy address or one outside the table is refused with a message. Addresses are the ones the
	/// table shows, one less than TranslatorTable.Row.LoopAddress.
	/// </summary>
	public class DevicePropertiesForm : Form
	{
		private readonly TranslatorTable.Row row;

		public DevicePropertiesForm(TranslatorTable.Row row)
		{
			this.row = row;
			Button ok = PageLayout.SetUpDialog(this, "Move device", 120, (sender, e) => MoveDevice());
			LoopAddressNumericUpDown = new NumericUpDown { Dock = DockStyle.Top, Minimum = 0, Maximum = 255, Value = row.LoopAddress - 1 };
			Controls.Add(LoopAddressNumericUpDown);
			Controls.Add(ok);
		}

		public NumericUpDown LoopAddressNumericUpDown { get; private set; }

		private void MoveDevice()
		{
			TranslatorTable.Row target = row.Table.GetRow((int)LoopAddressNumericUpDown.Value + 1, row.Type);
			if (target == row)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}
			if (target == null || target.Device != null)
			{
				MessageBox.Show(this, Messages.Message_BusyLoopAddress, OEMInfo.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			target.SetDevice(row.Device);
			row.InitializeRowData(TranslatorTable.Row.RowType.Empty);
			DialogResult = DialogResult.OK;
		}
	}
}
