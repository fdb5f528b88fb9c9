using System;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.SubsystemTableRows;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
	/// <summary>
	/// System tab: one ExpanderTableRow per expander and one RouterTableRow per router of the
	/// loaded system, rebuilt when a system is loaded or cleared.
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

			SystemInterfaceEvents.SystemLoaded += System_Changed;
			SystemInterfaceEvents.SystemCleared += System_Changed;
			RefreshTable();
		}

		public DataGridView SubsystemDataGridView { get; private set; }

		public void RefreshTable()
		{
			SubsystemDataGridView.Rows.Clear();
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
