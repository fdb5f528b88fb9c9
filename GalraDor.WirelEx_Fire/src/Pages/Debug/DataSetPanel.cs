using System;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages.Debug
{
    using System.Data;

    /// <summary>
    /// Graphical component to display data contained in a DataSet
    /// </summary>
    public partial class DataSetPanel : UserControl
    {
        // Selected table in table listview
        DataTable _SelectedTable = null;

        /// <summary>
        ///  DataSet data source
        /// </summary>
        public DataSet DataSource { get; set; }

        /// <summary>
        /// Dynamic constructor
        /// </summary>
        public DataSetPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when container form is loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataPanel_Load(object sender, EventArgs e)
        {
            // DataSource must be set before Load. Tables added afterwards are never listed.
            if (this.DataSource == null)
                return;

            foreach (DataTable dataTable in this.DataSource.Tables)
            {
                // Selection finds the table again by this name, so the item text must stay the
                // exact table name.
                TablesListView.Items.Add(dataTable.TableName);
            }
        }

        /// <summary>
        /// Called when selection of TablesListView changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DataSource == null)
                return;

            // Clearing the selection also raises this event. It is ignored, and the grid keeps the
            // last table.
            if (TablesListView.SelectedItems.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;

                string tableName = TablesListView.SelectedItems[0].Text;
                _SelectedTable = this.DataSource.Tables[tableName];

                // Binding waits for any other code holding the rows' SyncRoot.
                lock (_SelectedTable.Rows.SyncRoot)
                {
                    TableDataGridView.DataSource = _SelectedTable;
                }

                this.Cursor = Cursors.Arrow;
            }
        }
    }
}
