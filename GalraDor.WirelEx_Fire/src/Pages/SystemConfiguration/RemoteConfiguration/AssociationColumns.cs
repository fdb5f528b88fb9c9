/*
 * Builds the ten read-only, non-sortable, non-resizable grid columns for the association table.
 * The first five describe a master detector and the last five a slave module, each group being an
 * image column followed by name, parent expander, device number and comment text columns. The
 * constructor reads header texts from the UIElements resource set, applies shared formatting
 * through FormatColumn and stores the columns in order. ColumnArray then hands them out for a
 * grid. That order must match the order in which AssociationRow adds its cells, because cells bind
 * to columns by position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
    /// <summary>
    /// The column objects are created once in the constructor, and the same instances come back on
    /// every ColumnArray read.
    /// </summary>
    public class AssociationColumns
    {
        /// <summary>
        /// Holds the columns in display order: indexes 0-4 are the master detector group and 5-9
        /// the slave module group.
        /// </summary>
        private List<DataGridViewColumn> _dataGridViewColumnList;
    
        public AssociationColumns()
        {
            // Header strings are looked up by key in the embedded UIElements resources of the
            // executing assembly, using the current UI culture. A key that is not found yields a
            // null header text.
            ResourceManager resourceManager = new ResourceManager("GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration.Resources.UIElements", Assembly.GetExecutingAssembly());
            
            DataGridViewImageColumn masterDetectorImageColumn = new DataGridViewImageColumn();
            DataGridViewTextBoxColumn masterDetectorNameColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn masterDetectorParentExpanderColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn masterDetectorDeviceNumberColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn masterDetectorCommentColumn = new DataGridViewTextBoxColumn();
            
            DataGridViewImageColumn slaveModuleImageColumn = new DataGridViewImageColumn();
            DataGridViewTextBoxColumn slaveModuleNameColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn slaveModuleParentExpanderColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn slaveModuleDeviceNumberColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn slaveModuleCommentColumn = new DataGridViewTextBoxColumn();

            // Image columns get no header text, so the header cell above each icon column stays
            // blank.
            masterDetectorImageColumn.HeaderCell.Value = null;
            masterDetectorImageColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            masterDetectorNameColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_MasterDetectorNameColumn_HeaderCell_Value");
            masterDetectorNameColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            masterDetectorParentExpanderColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_MasterDetectorParentExpanderColumn_HeaderCell_Value");
            masterDetectorParentExpanderColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            masterDetectorDeviceNumberColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_MasterDetectorDeviceNumberColumn_HeaderCell_Value");
            masterDetectorDeviceNumberColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            masterDetectorCommentColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_MasterDetectorCommentColumn_HeaderCell_Value");
            masterDetectorCommentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            slaveModuleImageColumn.HeaderCell.Value = null;
            slaveModuleImageColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            slaveModuleNameColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_SlaveModuleNameColumn_HeaderCell_Value");
            slaveModuleNameColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            slaveModuleParentExpanderColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_SlaveModuleParentExpanderColumn_HeaderCell_Value");
            slaveModuleParentExpanderColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            slaveModuleDeviceNumberColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_SlaveModuleDeviceNumberColumn_HeaderCell_Value");
            slaveModuleDeviceNumberColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            slaveModuleCommentColumn.HeaderCell.Value = resourceManager.GetString("AssociationColumns_SlaveModuleCommentColumn_HeaderCell_Value");
            slaveModuleCommentColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Image columns size to their cells only and ignore the empty header, while the Fill
            // text columns share whatever width is left between them.
            FormatColumn(masterDetectorImageColumn, DataGridViewAutoSizeColumnMode.AllCellsExceptHeader);
            FormatColumn(masterDetectorNameColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(masterDetectorParentExpanderColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(masterDetectorDeviceNumberColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(masterDetectorCommentColumn, DataGridViewAutoSizeColumnMode.Fill);
            
            FormatColumn(slaveModuleImageColumn, DataGridViewAutoSizeColumnMode.AllCellsExceptHeader);
            FormatColumn(slaveModuleNameColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(slaveModuleParentExpanderColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(slaveModuleDeviceNumberColumn, DataGridViewAutoSizeColumnMode.Fill);
            FormatColumn(slaveModuleCommentColumn, DataGridViewAutoSizeColumnMode.Fill);
            
            // The order of adding sets the display order and must stay in step with the cell order
            // in AssociationRow, or values land under the wrong headers.
            _dataGridViewColumnList = new List<DataGridViewColumn>();
            _dataGridViewColumnList.Add(masterDetectorImageColumn);
            _dataGridViewColumnList.Add(masterDetectorNameColumn);
            _dataGridViewColumnList.Add(masterDetectorParentExpanderColumn);
            _dataGridViewColumnList.Add(masterDetectorDeviceNumberColumn);
            _dataGridViewColumnList.Add(masterDetectorCommentColumn);
            
            _dataGridViewColumnList.Add(slaveModuleImageColumn);
            _dataGridViewColumnList.Add(slaveModuleNameColumn);
            _dataGridViewColumnList.Add(slaveModuleParentExpanderColumn);
            _dataGridViewColumnList.Add(slaveModuleDeviceNumberColumn);
            _dataGridViewColumnList.Add(slaveModuleCommentColumn);
        }
        
        /// <summary>
        /// Applies the formatting shared by all ten columns, with the autosize mode chosen by the
        /// caller.
        /// </summary>
        private void FormatColumn(DataGridViewColumn dataGridViewColumn, DataGridViewAutoSizeColumnMode dataGridViewAutoSizeColumnMode)
        {
            if (dataGridViewColumn is DataGridViewImageColumn)
            {
                // With a null NullValue, an image cell whose value is null shows nothing instead
                // of the grid's default missing-image picture, which keeps empty slave cells
                // blank.
                dataGridViewColumn.DefaultCellStyle.NullValue = null;
            }
            dataGridViewColumn.AutoSizeMode = dataGridViewAutoSizeColumnMode;
            dataGridViewColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Long names and comments wrap onto further lines inside the cell instead of running
            // past its edge.
            dataGridViewColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The table is display-only: cells cannot be edited, columns cannot be resized by the
            // user, and a header click does not reorder rows.
            dataGridViewColumn.ReadOnly = true;
            dataGridViewColumn.Resizable = DataGridViewTriState.False;
            dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        
        /// <summary>
        /// Returns a new array on each read, holding the stored column objects. The result is null
        /// only when the list is null or empty; after the constructor the list holds ten columns.
        /// </summary>
        public DataGridViewColumn[] ColumnArray
        {
            get
            {
                DataGridViewColumn[] dataGridViewColumn = null;
                
                if (_dataGridViewColumnList != null && _dataGridViewColumnList.Count > 0)
                {
                    dataGridViewColumn = _dataGridViewColumnList.ToArray();
                }
                
                return dataGridViewColumn;
            }
        }
    }
}
