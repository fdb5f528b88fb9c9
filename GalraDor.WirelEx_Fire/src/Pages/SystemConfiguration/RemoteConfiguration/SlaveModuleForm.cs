/*
 * A dialog listing the given slave modules, each shown as name, number, expander in brackets and
 * comment. OK or a double-click stores the selected module in SlaveModule and closes the dialog
 * with OK.
 */
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
	/// <summary>Picks one of the given modules; SlaveModule stays null when cancelled.</summary>
	public class SlaveModuleForm : Form
	{
		public SlaveModuleForm(SlaveModuleCollection slaveModules)
		{
			// The dialog keeps its current height, and its OK button runs Choose.
			Button ok = PageLayout.SetUpDialog(this, Localization.Menus.Menu_DetectorRemoteAssociations, Height, (sender, e) => Choose());
			ModulesListBox = new ListBox { Dock = DockStyle.Fill };
			ModulesListBox.Items.AddRange(slaveModules.Select(m => (object)new Item(m)).ToArray());
			ModulesListBox.DoubleClick += (sender, e) => Choose();
			// Closes the dialog through its DialogResult without touching SlaveModule.
			Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
			Controls.Add(ModulesListBox);
			Controls.Add(ok);
			Controls.Add(cancel);
			CancelButton = cancel;
		}

		public ListBox ModulesListBox { get; private set; }

		public SlaveModule SlaveModule { get; private set; }

		private void Choose()
		{
			// With nothing selected, the dialog stays open and SlaveModule keeps its value.
			if (ModulesListBox.SelectedItem != null)
			{
				SlaveModule = ((Item)ModulesListBox.SelectedItem).Module;
				DialogResult = DialogResult.OK;
			}
		}

		private class Item
		{
			public readonly SlaveModule Module;

			public Item(SlaveModule module)
			{
				Module = module;
			}

			public override string ToString()
			{
				return string.Format("{0} #{1} ({2}) {3}", ChildDeviceUtils.GetData(Module.Device).Name, Module.DeviceNumber, Module.ExpanderNumber, Module.Device.Comment);
			}
		}
	}
}
