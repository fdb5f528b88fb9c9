/*
 * Edits the detector remote associations. Each master detector gets a grid row built by
 * AssociationRow.Builder, and a dictionary maps the grid row back to its AssociationRow. A right
 * click selects the row and opens a menu built at that moment. The menu's associate and
 * disassociate events write the module to the MasterDetector first and then to the row's display.
 * Clear all asks for confirmation, clears the system's associations and then blanks every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
	/// <summary>
	/// The detector remote associations of the loaded system: one row per master detector with
	/// its slave module, each row's context menu adding a free module or clearing the row's.
	/// </summary>
	public class RemoteAssociationsForm : Form
	{
		/// <summary>
		/// Keyed by the same DataGridViewRow instance that is added to the grid, so GetRow can go
		/// from a grid index to its AssociationRow.
		/// </summary>
		private readonly Dictionary<DataGridViewRow, AssociationRow> rows = new Dictionary<DataGridViewRow, AssociationRow>();

		public RemoteAssociationsForm()
		{
			PageLayout.SetUpWindow(this, Menus.Menu_DetectorRemoteAssociations, 900, 450);

			AssociationsDataGridView = PageLayout.NewTable();
			// Turns off the AllCells sizing that NewTable sets, so the columns keep the widths
			// AssociationColumns gives them.
			AssociationsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			AssociationsDataGridView.Columns.AddRange(new AssociationColumns().ColumnArray);
			AssociationsDataGridView.CellMouseDown += AssociationsDataGridView_CellMouseDown;

			MenuStrip menu = new MenuStrip();
			menu.Items.Add(Menus.Menu_ClearAllAssociations, null, ClearAll_Click);

			Controls.Add(AssociationsDataGridView);
			Controls.Add(menu);
			MainMenuStrip = menu;

			foreach (MasterDetector detector in SagittariusSystem.Instance.MasterDetectors)
			{
				AssociationRow row = AssociationRow.Builder(detector);
				// Shows the detector's current module; null shows no association.
				row.SetSlaveModule(detector.SlaveModule);
				rows.Add(row.DataGridViewRow, row);
				AssociationsDataGridView.Rows.Add(row.DataGridViewRow);
			}
		}

		public DataGridView AssociationsDataGridView { get; private set; }

		/// <summary>The menu of a row, built anew so that it offers the modules free now.</summary>
		public AssociationRowMenu BuildMenu(AssociationRow row)
		{
			// The handlers are attached to this new menu only, so each menu raises its events to
			// this form once.
			AssociationRowMenu menu = AssociationRowMenu.Builder(row, SagittariusSystem.Instance.FreeSlaveModules);
			menu.SlaveModuleAssociated += SlaveModuleAssociated;
			menu.SlaveModuleDisassociated += SlaveModuleDisassociated;
			return menu;
		}

		public AssociationRow GetRow(int index)
		{
			return rows[AssociationsDataGridView.Rows[index]];
		}

		public void SlaveModuleAssociated(object sender, EventArgs e)
		{
			RowOperationEventArgs args = (RowOperationEventArgs)e;
			args.AssociationRow.MasterDetector.SlaveModule = args.SlaveModule;
			args.AssociationRow.SetSlaveModule(args.SlaveModule);
		}

		public void SlaveModuleDisassociated(object sender, EventArgs e)
		{
			RowOperationEventArgs args = (RowOperationEventArgs)e;
			args.AssociationRow.MasterDetector.SlaveModule = null;
			args.AssociationRow.SetSlaveModule(null);
		}

		private void AssociationsDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Left clicks and header clicks (row index -1) open no menu.
			if (e.Button != MouseButtons.Right || e.RowIndex < 0)
			{
				return;
			}
			// Selecting the row first makes the clicked row the highlighted one while its menu is
			// open.
			AssociationsDataGridView.Rows[e.RowIndex].Selected = true;
			BuildMenu(GetRow(e.RowIndex)).Show(Cursor.Position);
		}

		private void ClearAll_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Messages.DetectorRemoteMessage_ContinueCancelAllAssociations, Text,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// The rows are blanked one by one afterwards because each row shows the module it was
			// given through SetSlaveModule.
			SagittariusSystem.Instance.ClearAssociations();
			foreach (AssociationRow row in rows.Values)
			{
				row.SetSlaveModule(null);
			}
		}
	}
}
