/*
 * Lists the network devices of the loaded system and offers a context menu for the selected row.
 * RefreshTable rebuilds the rows in order: the translator first, then each expander, then each
 * router. It runs at construction and again whenever the static SystemLoaded or SystemCleared
 * event fires, on the UI thread. The right-click handler selects the row before the menu opens, so
 * SelectedDevice and RefreshManuals both read the clicked row. Dispose detaches the static
 * handlers.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.Localization;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.SubsystemTableRows;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
	/// <summary>
	/// System tab: an ExpanderTableRow for the translator and for each expander, and one
	/// RouterTableRow per router of the loaded system, rebuilt when a system is loaded or cleared.
	/// A right click selects a row and opens the device menu (program, clear, show manual).
	/// </summary>
	public class SystemPanel : UserControl
	{
		public SystemPanel()
		{
			SubsystemDataGridView = PageLayout.NewTable();
			SubsystemDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "Icon", HeaderText = "" });
			SubsystemDataGridView.Columns.Add("DeviceName", "Name");
			SubsystemDataGridView.Columns.Add("RFAddress", "RF address");
			SubsystemDataGridView.Columns.Add("Description", "Description");
			// Image column for each row's programming state, placed between Description and
			// Comment.
			SubsystemDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "Programming", HeaderText = "" });
			SubsystemDataGridView.Columns.Add("Comment", "Comment");
			Controls.Add(SubsystemDataGridView);

			DeviceMenu = new ContextMenuStrip();
			ProgramMenuItem = (ToolStripMenuItem)DeviceMenu.Items.Add(Menus.Menu_ProgramDevice);
			ClearMenuItem = (ToolStripMenuItem)DeviceMenu.Items.Add(Menus.Menu_ClearDevice);
			ManualMenuItem = (ToolStripMenuItem)DeviceMenu.Items.Add(Menus.Menu_ShowDeviceManual);
			SubsystemDataGridView.ContextMenuStrip = DeviceMenu;
			// Runs before the context menu opens, so a right click makes the clicked row the
			// selected row.
			SubsystemDataGridView.CellMouseDown += (sender, e) =>
			{
				if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
					SubsystemDataGridView.Rows[e.RowIndex].Selected = true;
			};
			DeviceMenu.Opening += (sender, e) =>
			{
				// Cancelling when no row is selected also keeps RefreshManuals from reading
				// SelectedRows[0] of an empty selection.
				e.Cancel = SelectedDevice == null;
				if (!e.Cancel)
					RefreshManuals();
			};

			// These are static events, so the panel stays referenced until Dispose detaches these
			// handlers.
			SystemInterfaceEvents.SystemLoaded += System_Changed;
			SystemInterfaceEvents.SystemCleared += System_Changed;
			RefreshTable();
		}

		public DataGridView SubsystemDataGridView { get; private set; }

		public ContextMenuStrip DeviceMenu { get; private set; }

		public ToolStripMenuItem ProgramMenuItem { get; private set; }

		public ToolStripMenuItem ClearMenuItem { get; private set; }

		public ToolStripMenuItem ManualMenuItem { get; private set; }

		/// <summary>One item per manual of the selected row's device; disabled when it has none.</summary>
		public void RefreshManuals()
		{
			// Cleared every time, so the submenu lists only the manuals of the device that was
			// clicked.
			ManualMenuItem.DropDownItems.Clear();
			DataGridViewRow row = SubsystemDataGridView.SelectedRows[0];
			// RefreshTable adds only ExpanderTableRow and RouterTableRow rows, so the cast covers
			// every row.
			string name = row is ExpanderTableRow ? ((ExpanderTableRow)row).Name : ((RouterTableRow)row).Name;
			foreach (UserManualData manual in UserManualData.Find(name))
			{
				UserManualToolStripItem item = new UserManualToolStripItem(manual);
				item.Click += ManualItem_Click;
				ManualMenuItem.DropDownItems.Add(item);
			}
			ManualMenuItem.Enabled = ManualMenuItem.DropDownItems.Count > 0;
		}

		/// <summary>Opens the manual with the system's viewer.</summary>
		private void ManualItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Shell execution opens the file with the program the system associates with it.
				Process.Start(new ProcessStartInfo(((UserManualToolStripItem)sender).UserManual.FilePath) { UseShellExecute = true });
			}
			catch (Exception)
			{
				// A missing file, a missing viewer or any other failure while starting the viewer
				// shows the same error message.
				MessageBox.Show(this, Messages.Message_PdfManualVisualizationFault, OEMInfo.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>The device of the selected row, or null.</summary>
		public NetworkDevice SelectedDevice
		{
			get
			{
				if (SubsystemDataGridView.SelectedRows.Count == 0)
					return null;
				DataGridViewRow row = SubsystemDataGridView.SelectedRows[0];
				// The translator row is also an ExpanderTableRow, so the translator comes back
				// through its Expander property.
				return row is ExpanderTableRow ? (NetworkDevice)((ExpanderTableRow)row).Expander : ((RouterTableRow)row).Router;
			}
		}

		public void RefreshTable()
		{
			SubsystemDataGridView.Rows.Clear();
			if (SagittariusSystem.Instance.Translator != null)
			{
				// The translator gets the same row type as an expander and always comes first.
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
			// The system events may fire on another thread. Invoke runs this handler again on the
			// UI thread, where InvokeRequired is false.
			if (InvokeRequired)
			{
				Invoke(new SystemEventHandler(System_Changed), source, args);
				return;
			}
			RefreshTable();
		}

		protected override void Dispose(bool disposing)
		{
			// Detached before disposing, so later system events do not reach a disposed panel.
			SystemInterfaceEvents.SystemLoaded -= System_Changed;
			SystemInterfaceEvents.SystemCleared -= System_Changed;
			base.Dispose(disposing);
		}
	}
}
