/*
 * Provides the right-click menu for one association row, with an add item to link a slave module
 * and a clear item to unlink the current one. Which items are enabled is fixed when the menu is
 * built, from the row's current module and the collection of modules still unlinked. The menu
 * never changes the row itself. It raises SlaveModuleAssociated or SlaveModuleDisassociated with a
 * RowOperationEventArgs, and subscribers must apply the change.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using System.Resources;
using System.Reflection;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
    public class AssociationRowMenu : ContextMenuStrip
    {
        public event EventHandler SlaveModuleAssociated;
        public event EventHandler SlaveModuleDisassociated;
        
        private AssociationRow _associationRow;
        private SlaveModuleCollection _notAssociatedSlaveModules;
        
        /// <summary>
        /// Returns null for a null row. A null or empty module collection is accepted and only
        /// leaves the add item disabled.
        /// </summary>
        public static AssociationRowMenu Builder(AssociationRow associationRow, SlaveModuleCollection notAssociatedSlaveModules)
        {
            AssociationRowMenu associationRowMenu = null;
            
            if (associationRow != null)
            {
                associationRowMenu = new AssociationRowMenu(associationRow, notAssociatedSlaveModules);
            }

            return associationRowMenu;
        }
        
        private AssociationRowMenu(AssociationRow associationRow, SlaveModuleCollection notAssociatedSlaveModules)
        {
            ResourceManager resourceManager = new ResourceManager("GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration.Resources.Menus", Assembly.GetExecutingAssembly());
            ToolStripMenuItem addMenuItem = new ToolStripMenuItem();
            addMenuItem.Text = resourceManager.GetString("AssociationRowMenu_AddMenuItem_Text");
            addMenuItem.Click += new EventHandler(addMenuItem_Click);
            ToolStripMenuItem clearMenuItem = new ToolStripMenuItem();
            clearMenuItem.Text = resourceManager.GetString("AssociationRowMenu_ClearMenuItem_Text");
            clearMenuItem.Click += new EventHandler(clearMenuItem_Click);

            // With no module linked, clear has nothing to remove, and add is offered only when at
            // least one unlinked module exists. For example, a collection count of 0 leaves both
            // items greyed out.
            if (associationRow.SlaveModule == null)
            {
                clearMenuItem.Enabled = false;
                addMenuItem.Enabled = false;
                
                if (notAssociatedSlaveModules != null && notAssociatedSlaveModules.Count > 0)
                {
                    addMenuItem.Enabled = true;
                }
            }

            // With a module linked, only clear is offered, so the row must be cleared before
            // another module can be added.
            if (associationRow.SlaveModule != null)
            {
                clearMenuItem.Enabled = true;
                addMenuItem.Enabled = false;
            }

            Items.Add(addMenuItem);
            Items.Add(clearMenuItem);
            
            _associationRow = associationRow;
            _notAssociatedSlaveModules = notAssociatedSlaveModules;
        }

        /// <summary>
        /// Shows the picker modally with the unlinked modules. The event fires only when the form
        /// reports a chosen module and someone is subscribed, so closing without a choice does
        /// nothing. The form is closed and disposed afterwards in both cases.
        /// </summary>
        private void addMenuItem_Click(object sender, EventArgs e)
        {
            SlaveModuleForm slaveModuleForm = new SlaveModuleForm(_notAssociatedSlaveModules);
            slaveModuleForm.ShowDialog();
            
            if (slaveModuleForm.SlaveModule != null && SlaveModuleAssociated != null)
            {
                SlaveModuleAssociated(this, RowOperationEventArgs.Builder(_associationRow, slaveModuleForm.SlaveModule, RowOperationEventArgs.OperationType.Add));
            }
            
            slaveModuleForm.Close();
            slaveModuleForm.Dispose();
        }
        
        /// <summary>
        /// Passes the row's current module along, so subscribers know which module is being
        /// released from the row.
        /// </summary>
        private void clearMenuItem_Click(object sender, EventArgs e)
        {
            if (SlaveModuleDisassociated != null)
            {
                SlaveModuleDisassociated(this, RowOperationEventArgs.Builder(_associationRow, _associationRow.SlaveModule, RowOperationEventArgs.OperationType.Clear));
            }
        }
    }
}
