using System;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.Localization;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.SubsystemTableRows;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
	/// <summary>
	/// System tab: an ExpanderTableRow for the translator and for each expander, and one
	/// RouterTableRow per router of the loaded system, rebuilt when a system is loaded or cleared.
	/// A right click selects a row and opens the device menu (program, clear).
	/// </summary>
	public class SystemPanel : UserControl
	{
		public SystemPanel()
		{
			SubsystemDataGridView = new DataGridView
			{
				Dock = DockStyle.Fill,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				ReadOnly = true,
				RowHeadersVisible = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
			};
			SubsystemDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "Icon", HeaderText = "" });
			SubsystemDataGridView.Columns.Add("DeviceName", "Name");
			SubsystemDataGridView.Columns.Add("RFAddress", "RF address");
			SubsystemDataGridView.Columns.Add("Description", "Description");
			SubsystemDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "Programming", HeaderText = "" });
			SubsystemDataGridView.Columns.Add("Comment", "Comment");
			Controls.Add(SubsystemDataGridView);

			DeviceMenu = new ContextMenuStrip();
			ProgramMenuItem = (ToolStripMenuItem)DeviceMenu.Items.Add(Menus.Menu_ProgramDevice);
			ClearMenuItem = (ToolStripMenuItem)DeviceMenu.Items.Add(Menus.Menu_ClearDevice);
			SubsystemDataGridView.ContextMenuStrip = DeviceMenu;
			SubsystemDataGridView.CellMouseDown += (sender, e) =>
			{
				if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
					SubsystemDataGridView.Rows[e.RowIndex].Selected = true;
			};
			DeviceMenu.Opening += (sender, e) => e.Cancel = SelectedDevice == null;

			SystemInterfaceEvents.SystemLoaded += System_Changed;
			SystemInterfaceEvents.SystemCleared += System_Changed;
			RefreshTable();
		}

		public DataGridView SubsystemDataGridView { get; private set; }

		public ContextMenuStrip DeviceMenu { get; private set; }

		public ToolStripMenuItem ProgramMenuItem { get; private set; }

		public ToolStripMenuItem ClearMenuItem { get; private set; }

		/// <summary>The device of the selected row, or null.</summary>
		public NetworkDevice SelectedDevice
		{
			get
			{
				if (SubsystemDataGridView.SelectedRows.Count == 0)
					return null;
				DataGridViewRow row = SubsystemDataGridView.SelectedRows[0];
				return row is ExpanderTableRow ? (NetworkDevice)((ExpanderTableRow)row).Expander : ((RouterTableRow)row).Router;
			}
		}

		public void RefreshTable()
		{
			SubsystemDataGridView.Rows.Clear();
			if (SagittariusSystem.Instance.Translator != null)
			{
				SubsystemDataGridView.Rows.Add(new ExpanderTableRow(SagittariusSystem.Instance.Translator));
			}
			foreach (Expander expander in SagittariusSystem.Instance.Expanders)
			{
				SubsystemDataGridView.Rows.Add(new ExpanderTableRow(expander));
			}
			foreach (Router router in SagittariusSystem.Instance.Routers)
			{
				SubsystemDataGridView.Rows.Add(new RouterTableRow(router));
			}
		}

		private void System_Changed(object source, EventArgs args)
		{
			if (InvokeRequired)
			{
				Invoke(new SystemEventHandler(System_Changed), source, args);
				return;
			}
			RefreshTable();
		}

		protected override void Dispose(bool disposing)
		{
			SystemInterfaceEvents.SystemLoaded -= System_Changed;
			SystemInterfaceEvents.SystemCleared -= System_Changed;
			base.Dispose(disposing);
		}
	}
}
