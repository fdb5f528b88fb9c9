/*
 * Base controls for the system check pages. UC_Check_Debug_Base loads, once per instance in its
 * constructor, the result icons (sized by Settings.UseSmallIcons, plus a fixed large set), the
 * programming-state icons and the localized texts. It also exposes Assembly_Ref so subclasses can
 * open their own resource sets. UC_Check_Debug_Dgv_Base adds a fill-docked DataGridView, a row
 * factory whose height matches the icon size, and Stop/Warning/Unknown counters. The derived grids
 * call ResetDgv first, build rows with GenerateNewDgvRow, set the status image cell and pass it to
 * CountUpCheckResults, which counts by matching against the same image instances held here.
 */
using GalraDor.WirelEx_Fire.Images;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
    public class UC_Check_Debug_Base : UserControl
    {
        /// <summary>The image for the positive result 'Go' as it is available as smal or big image.</summary>
        protected Image Cmp_Go_Image;
        /// <summary>The image for the negative result 'Stop' as it is available as smal or big image.</summary>
        protected Image Cmp_Stop_Image;
        /// <summary>The image for the critical result 'Warning' as it is available as smal or big image.</summary>
        protected Image Cmp_Warning_Image;
        /// <summary>The image for the result 'Unknown' as it is available as smal or big image.</summary>
        protected Image Cmp_Unknown_Image;
        /// <summary>The image for the positive result 'Go'.</summary>
        protected Image Cmp_Go_Image_32;
        /// <summary>The image for the negative result 'Stop'.</summary>
        protected Image Cmp_Stop_Image_32;
        /// <summary>The image for the critical result 'Warning'.</summary>
        protected Image Cmp_Warning_Image_32;
        /// <summary>The image for the result 'Unknown'.</summary>
        protected Image Cmp_Unknown_Image_32;
        /// <summary>
        /// Programming-state icons, always loaded with the 16 keys whatever Settings.UseSmallIcons
        /// says; derived grids put them in their project programming column.
        /// </summary>
        protected Image NeedProgramming_Image;
        protected Image NeedRadioProgramming_Image;
        protected Image Programmed_Image;

        /// <summary>
        /// Assembly holding this class; derived constructors pass it to ResourceManager to load
        /// their column header texts.
        /// </summary>
        protected System.Reflection.Assembly Assembly_Ref;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled in the constructor from the UIElements resource set; ResourceManager.GetString
        /// returns null for a missing key, so these can end up null rather than keep the empty
        /// initial value.
        /// </summary>
        protected String Add_String = "";
        protected String Delete_String = "";
        protected String Update_String = "";
        protected String Check_Ok_String = "";
        protected String Check_Discrepancies_String = "";
        protected String Check_Errors_String = "";

        /// <summary>
        /// Text shown in a grid type column when a device's type and subtype resolve to no known
        /// data.
        /// </summary>
        protected String Unknown_ChildDevice_String = "";



        // -------------
        // Initialization
        // -------------

        /// <summary>Default constructor.</summary>
        protected UC_Check_Debug_Base()
        {
            InitializeComponent();

            // get images
            ResourcesEP resources = ResourcesEP.Instance;

            // small images
            if (Settings.UseSmallIcons)
            {
                // The Cmp_* images follow the icon size setting; they are what the grids place in
                // status cells and what CountUpCheckResults later compares against.
                Cmp_Go_Image = resources.GetCMPIcon("CMP_GoImage16");
                Cmp_Stop_Image = resources.GetCMPIcon("CMP_StopImage16");
                Cmp_Warning_Image = resources.GetCMPIcon("CMP_WarningImage16");
                Cmp_Unknown_Image = resources.GetCMPIcon("CMP_Unknown16");
            }

            // big images
            if (!Settings.UseSmallIcons)
            {
                // Large set; when UseSmallIcons is false these load the same keys as the *_32
                // fields below.
                Cmp_Go_Image = resources.GetCMPIcon("CMP_GoImage32");
                Cmp_Stop_Image = resources.GetCMPIcon("CMP_StopImage32");
                Cmp_Warning_Image = resources.GetCMPIcon("CMP_WarningImage32");
                Cmp_Unknown_Image = resources.GetCMPIcon("CMP_Unknown32");
            }

            // needprogramming images
            NeedProgramming_Image = resources.GetNeedProgrammingIcon("NeedProgramming16");
            NeedRadioProgramming_Image = resources.GetNeedProgrammingIcon("NeedRadioProgramming16");
            Programmed_Image = resources.GetNeedProgrammingIcon("Programmed16");

            // big images
            Cmp_Go_Image_32 = resources.GetCMPIcon("CMP_GoImage32");
            // The *_32 set is loaded whatever the size setting, for UC_Check_Status, which always
            // shows the large result icon.
            Cmp_Stop_Image_32 = resources.GetCMPIcon("CMP_StopImage32");
            Cmp_Warning_Image_32 = resources.GetCMPIcon("CMP_WarningImage32");
            Cmp_Unknown_Image_32 = resources.GetCMPIcon("CMP_Unknown32");

            // get the ressource string
            Assembly_Ref = typeof(UC_Check_Debug_Base).Assembly;
            // Assembly_Ref comes from typeof(UC_Check_Debug_Base), not GetType(), so lookups stay
            // in this class's assembly even for a subclass defined in another one.
            System.Resources.ResourceManager rmanager = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Localization.UIElements", Assembly_Ref);
            Add_String = rmanager.GetString("AddActionIndication");
            Delete_String = rmanager.GetString("DeleteActionIndication");
            Update_String = rmanager.GetString("UpdateActionIndication");
            Check_Ok_String = rmanager.GetString("Check_Ok");
            Check_Discrepancies_String = rmanager.GetString("Check_Discrepancies");
            Check_Errors_String = rmanager.GetString("Check_Errors");

            // A second resource set supplies the unknown-device text used by every grid's type
            // columns.
            System.Resources.ResourceManager rm_chid = null;
            rm_chid = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.ChildDevices.Resources_LaborStrauss", Assembly_Ref);
            Unknown_ChildDevice_String = rm_chid.GetString("Unknown_Indication");
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: components are released only on explicit disposal, and the
            // UserControl base always gets to dispose its own resources afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_Check_Debug_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_Check_Debug_Base";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Grid variant of the base: owns the single DataGridView that derived pages fill and tallies
    /// the result icons of each load.
    /// </summary>
    public class UC_Check_Debug_Dgv_Base : UC_Check_Debug_Base
    {
        protected DataGridView DataGridView_Data;
        

        /// <summary>Default constructor.</summary>
        protected UC_Check_Debug_Dgv_Base()
        { 
            // Only a starting size; DockStyle.Fill on this control and on the grid lets the
            // parent's layout set the final bounds.
            this.Size = new Size(870, 540);
            this.Dock = DockStyle.Fill;

            this.DataGridView_Data = new DataGridView();
            this.DataGridView_Data.Dock = DockStyle.Fill;
            this.DataGridView_Data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView_Data.Size = this.Size;
            this.DataGridView_Data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // With both flags off the grid has no blank new-row line and users cannot remove rows,
            // so Rows holds exactly the rows LoadData added.
            this.DataGridView_Data.AllowUserToAddRows = false;
            this.DataGridView_Data.AllowUserToDeleteRows = false;

            this.Controls.Add(this.DataGridView_Data);
        }

        /// <summary>
        /// Counts of rows whose status cell holds the stop, warning or unknown image since the last
        /// ResetDgv; go rows are not counted. Only this class and its subclasses can change them.
        /// </summary>
        public int StopCount { get; protected set; }
        public int WarningCount { get; protected set; }
        public int UnknownCount { get; protected set; }

        /// <summary>
        /// Turns on wrapping for every column's cells and replaces each "[CR]" marker in a header
        /// with a line break, so "Device[CR]Type" shows as two header lines. Only columns already
        /// in the collection are touched, so call it after adding them.
        /// </summary>
        protected void HandleHeaderTxtColumnsCR(DataGridViewColumnCollection columns)
        {
            foreach (DataGridViewColumn col in columns)
            {
                col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                // CR handling for headers
                if (col.HeaderText.Contains("[CR]"))
                {
                    col.HeaderText = col.HeaderText.Replace("[CR]", Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Returns an empty row sized for the icon set chosen in the base constructor: 20 for the
        /// 16 icons, 36 for the 32 icons, 4 above the size in each icon key. The caller adds the
        /// cells.
        /// </summary>
        protected DataGridViewRow GenerateNewDgvRow()
        {
            DataGridViewRow row = new DataGridViewRow();

            // small icons
            if (Settings.UseSmallIcons)
            {
                row.Height = 20;
            }

            // big icons
            else
            {
                row.Height = 36;
            }

            return row;
        }

        /// <summary>
        /// The == between the object Value and an Image field compares references, so only a cell
        /// holding the exact instance stored here is counted. Call it after the cell's Value is
        /// set; a null cell, a null value or the go image leaves all counters unchanged.
        /// </summary>
        protected void CountUpCheckResults(DataGridViewImageCell checkImageCell)
        {
            if (checkImageCell != null)
            {
                if (checkImageCell.Value == this.Cmp_Stop_Image) 
                {
                    this.StopCount++;
                }
                if (checkImageCell.Value == this.Cmp_Warning_Image) 
                {
                    this.WarningCount++;
                }
                if (checkImageCell.Value == this.Cmp_Unknown_Image) 
                {
                    this.UnknownCount++;
                }
            }
        }

        /// <summary>
        /// Clears rows and zeroes all three counters together so the totals always describe the
        /// rows on screen; each LoadData starts with this.
        /// </summary>
        protected void ResetDgv()
        {
            this.DataGridView_Data.Rows.Clear();
            this.StopCount = 0;
            this.WarningCount = 0;
            this.UnknownCount = 0;
        }
    }
}
