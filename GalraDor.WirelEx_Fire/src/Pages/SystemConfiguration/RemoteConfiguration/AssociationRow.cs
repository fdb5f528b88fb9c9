/*
 * Represents one line of the association table: a master detector fixed at creation and an
 * optional slave module that can be set or cleared later. The constructor builds ten cells in the
 * same order as the columns from AssociationColumns. It fills the five master cells once and
 * leaves the five slave cells empty with the neutral background. SetSlaveModule refills or clears
 * those slave cells and switches their background between the slave and neutral colours. The
 * MasterDetector and SlaveModule properties report the current pairing, and the device helpers and
 * colour fields used here are inherited from Row.
 */
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Pages.DevicesConfiguration;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
    public class AssociationRow : Row
    {
        /// <summary>
        /// Set once in the constructor and never changed; Builder keeps it from being null.
        /// </summary>
        private MasterDetector _masterDetector;
        /// <summary>
        /// Null until SetSlaveModule receives a module, and null again after it is called with
        /// null.
        /// </summary>
        private SlaveModule _slaveModule;
        /// <summary>
        /// Only the slave cells are kept as fields, because they are the only cells rewritten after
        /// construction.
        /// </summary>
        private DataGridViewImageCell _slaveModuleImageCell;
        private DataGridViewTextBoxCell _slaveModuleNameCell;
        private DataGridViewTextBoxCell _slaveModuleParentExpanderCell;
        private DataGridViewTextBoxCell _slaveModuleDeviceNumberCell;
        private DataGridViewTextBoxCell _slaveModuleCommentCell;

        /// <summary>
        /// The only way to create a row, since the constructor is private. It returns null instead
        /// of a row for a null detector, so callers must check the result.
        /// </summary>
        public static AssociationRow Builder(MasterDetector masterDetector)
        {
            AssociationRow associationRow = null;
            
            if (masterDetector != null)
            {
                associationRow = new AssociationRow(masterDetector);
            }
            
            return associationRow;
        }
        
        private AssociationRow(MasterDetector masterDetector)
            : base()
        {
            _masterDetector = masterDetector;
            
            // Master cells stay local because their content is fixed for the life of the row.
            DataGridViewImageCell masterDetectorImageCell = new DataGridViewImageCell();
            DataGridViewTextBoxCell masterDetectorNameCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell masterDetectorParentExpanderCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell masterDetectorDeviceNumberCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell masterDetectorCommentCell = new DataGridViewTextBoxCell();
            
            _slaveModuleImageCell = new DataGridViewImageCell();
            _slaveModuleNameCell = new DataGridViewTextBoxCell();
            _slaveModuleParentExpanderCell = new DataGridViewTextBoxCell();
            _slaveModuleDeviceNumberCell = new DataGridViewTextBoxCell();
            _slaveModuleCommentCell = new DataGridViewTextBoxCell();
            
            // Only the number cells are centred; name and comment cells keep the grid's default
            // alignment.
            masterDetectorParentExpanderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            masterDetectorDeviceNumberCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            _slaveModuleParentExpanderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _slaveModuleDeviceNumberCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Master cells carry the master colour from the start, while slave cells start neutral
            // because no module is linked yet.
            masterDetectorImageCell.Style.BackColor = _masterDetectorCellColor;
            masterDetectorNameCell.Style.BackColor = _masterDetectorCellColor;
            masterDetectorParentExpanderCell.Style.BackColor = _masterDetectorCellColor;
            masterDetectorDeviceNumberCell.Style.BackColor = _masterDetectorCellColor;
            masterDetectorCommentCell.Style.BackColor = _masterDetectorCellColor;
            
            _slaveModuleImageCell.Style.BackColor = _neuterCellColor;
            _slaveModuleNameCell.Style.BackColor = _neuterCellColor;
            _slaveModuleParentExpanderCell.Style.BackColor = _neuterCellColor;
            _slaveModuleDeviceNumberCell.Style.BackColor = _neuterCellColor;
            _slaveModuleCommentCell.Style.BackColor = _neuterCellColor;
            
            masterDetectorImageCell.Value = FetchDeviceImage(masterDetector);
            masterDetectorNameCell.Value = FetchDeviceName(masterDetector);
            // Expander and device numbers go into the cells as the detector's raw values, not as
            // formatted text.
            masterDetectorParentExpanderCell.Value = masterDetector.ExpanderNumber;
            masterDetectorDeviceNumberCell.Value = masterDetector.DeviceNumber;
            masterDetectorCommentCell.Value = FetchDeviceComment(masterDetector);
            
            _slaveModuleImageCell.Value = null;
            _slaveModuleNameCell.Value = null;
            _slaveModuleParentExpanderCell.Value = null;
            _slaveModuleDeviceNumberCell.Value = null;
            _slaveModuleCommentCell.Value = null;
            
            // Cells 0-4 form the master group and 5-9 the slave group; any change to this order
            // must be mirrored in AssociationColumns.
            _dataGridViewRow.Cells.Add(masterDetectorImageCell);
            _dataGridViewRow.Cells.Add(masterDetectorNameCell);
            _dataGridViewRow.Cells.Add(masterDetectorParentExpanderCell);
            _dataGridViewRow.Cells.Add(masterDetectorDeviceNumberCell);
            _dataGridViewRow.Cells.Add(masterDetectorCommentCell);

            _dataGridViewRow.Cells.Add(_slaveModuleImageCell);
            _dataGridViewRow.Cells.Add(_slaveModuleNameCell);
            _dataGridViewRow.Cells.Add(_slaveModuleParentExpanderCell);
            _dataGridViewRow.Cells.Add(_slaveModuleDeviceNumberCell);
            _dataGridViewRow.Cells.Add(_slaveModuleCommentCell);
        }
        
        /// <summary>
        /// Links the given module to the row, replacing any earlier one, or unlinks when passed
        /// null. A module fills the slave cells with its image, name, expander number, device
        /// number and comment and gives them the slave colour. Null empties the cells and restores
        /// the neutral colour, the same state as just after construction.
        /// </summary>
        public void SetSlaveModule(SlaveModule slaveModule)
        {
            if (slaveModule != null)
            {
                _slaveModule = slaveModule;
                
                _slaveModuleImageCell.Value = null;
                _slaveModuleNameCell.Value = null;
                _slaveModuleParentExpanderCell.Value = null;
                _slaveModuleDeviceNumberCell.Value = null;
                _slaveModuleCommentCell.Value = null;
                
                _slaveModuleImageCell.Value = FetchDeviceImage(slaveModule);
                _slaveModuleNameCell.Value = FetchDeviceName(slaveModule);
                _slaveModuleParentExpanderCell.Value = slaveModule.ExpanderNumber;
                _slaveModuleDeviceNumberCell.Value = slaveModule.DeviceNumber;
                _slaveModuleCommentCell.Value = FetchDeviceComment(slaveModule);
                
                _slaveModuleImageCell.Style.BackColor = _slaveModuleCellColor;
                _slaveModuleNameCell.Style.BackColor = _slaveModuleCellColor;
                _slaveModuleParentExpanderCell.Style.BackColor = _slaveModuleCellColor;
                _slaveModuleDeviceNumberCell.Style.BackColor = _slaveModuleCellColor;
                _slaveModuleCommentCell.Style.BackColor = _slaveModuleCellColor;
            }
            else
            {
                _slaveModule = null;
                
                _slaveModuleImageCell.Value = null;
                _slaveModuleNameCell.Value = null;
                _slaveModuleParentExpanderCell.Value = null;
                _slaveModuleDeviceNumberCell.Value = null;
                _slaveModuleCommentCell.Value = null;
                
                _slaveModuleImageCell.Style.BackColor = _neuterCellColor;
                _slaveModuleNameCell.Style.BackColor = _neuterCellColor;
                _slaveModuleParentExpanderCell.Style.BackColor = _neuterCellColor;
                _slaveModuleDeviceNumberCell.Style.BackColor = _neuterCellColor;
                _slaveModuleCommentCell.Style.BackColor = _neuterCellColor;
            }
        }
        
        /// <summary>
        /// The detector this row was built for; never null for rows made through Builder.
        /// </summary>
        public MasterDetector MasterDetector
        {
            get
            {
                return _masterDetector;
            }
        }
        
        /// <summary>
        /// The linked module, or null when the slave cells are empty.
        /// </summary>
        public SlaveModule SlaveModule
        {
            get
            {
                return _slaveModule;
            }
        }
    }
}
