/*
 * Grid page comparing each wireless child device position in the project with the child device
 * read from the system. LoadData clears the grid and counters, gets positions from
 * WirelessPositionProtec.GenerateWirelessPositions using SagittariusSystem.Instance and the read
 * system, and builds one row per position. For each row it looks up the project device and the
 * read device at the same owner expander and device address. It then fills the address, type and
 * programming cells and derives a go, warning, stop or unknown icon, which CountUpCheckResults
 * tallies. Type names come from ChildDeviceUtils, with the unknown-device text when no data is
 * found.
 */
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.ProtecMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using System;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
    public class UC_Prj_Children_Vs_Sys_Children : UC_Check_Debug_Dgv_Base
    {
        /// <summary>Default constructor.</summary>
        public UC_Prj_Children_Vs_Sys_Children()
            : base()
        {
            // data grid view stuff
            System.Resources.ResourceManager rmanager = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Pages.SystemCheckDebug.Res_Prj_Children_Vs_Sys_Children", Assembly_Ref);

            // Six columns in fixed order: expander, device, project type, project programming
            // icon, check status icon, system type. LoadData adds its cells in the same order, so
            // both must change together.
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            DataGridViewImageColumn col4 = new DataGridViewImageColumn();
            DataGridViewImageColumn col5 = new DataGridViewImageColumn();
            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();

            col1.HeaderText = rmanager.GetString("ColHead_Expander_Number");
            col2.HeaderText = rmanager.GetString("ColHead_Device_Number");
            col3.HeaderText = rmanager.GetString("ColHead_Device_Type_Project");
            col4.HeaderText = rmanager.GetString("ColHead_Programmed_Project");
            col5.HeaderText = rmanager.GetString("ColHead_Check_Status");
            col6.HeaderText = rmanager.GetString("ColHead_Device_Type_System");

            DataGridView_Data.Columns.Add(col1);
            DataGridView_Data.Columns.Add(col2);
            DataGridView_Data.Columns.Add(col3);
            DataGridView_Data.Columns.Add(col4);
            DataGridView_Data.Columns.Add(col5);
            DataGridView_Data.Columns.Add(col6);

            // handle header text CR's
            HandleHeaderTxtColumnsCR(DataGridView_Data.Columns);
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the given read system; a null or empty position array
        /// leaves the grid empty and all counters at zero.
        /// </summary>
        public void LoadData(SystemProtec readSystem)
        {
            this.ResetDgv();
            WirelessPositionProtec[] projWirelessPositions = WirelessPositionProtec.GenerateWirelessPositions(SagittariusSystem.Instance, readSystem);

            if (projWirelessPositions != null && projWirelessPositions.Length > 0)
            {
                foreach (WirelessPositionProtec projWirelessPosition in projWirelessPositions)
                {
                    // generating new cells
                    DataGridViewTextBoxCell cell_ExpanderAdr = new DataGridViewTextBoxCell();
                    DataGridViewTextBoxCell cell_DeviceAdr = new DataGridViewTextBoxCell();
                    DataGridViewTextBoxCell cell_DeviceType_Prj = new DataGridViewTextBoxCell();
                    DataGridViewImageCell cell_Programmed_Prj = new DataGridViewImageCell();
                    DataGridViewImageCell cell_Check_Status = new DataGridViewImageCell();
                    DataGridViewTextBoxCell cell_DeviceType_Sys = new DataGridViewTextBoxCell();

                    // in case the images are null, we won't display anything
                    cell_Programmed_Prj.Style.NullValue = null;
                    cell_Check_Status.Style.NullValue = null;

                    // generate row
                    DataGridViewRow row = this.GenerateNewDgvRow();
                    // Cells are attached before their values are set; the row joins the grid only
                    // after its status has been counted.
                    row.Cells.Add(cell_ExpanderAdr);
                    row.Cells.Add(cell_DeviceAdr);
                    row.Cells.Add(cell_DeviceType_Prj);
                    row.Cells.Add(cell_Programmed_Prj);
                    row.Cells.Add(cell_Check_Status);
                    row.Cells.Add(cell_DeviceType_Sys);

                    // get child devices
                    ChildDevice projChildDevice = SagittariusSystemManager.Instance.GetChildDevice(projWirelessPosition.OwnerExpanderCardinalAddress, projWirelessPosition.CardinalAddress);
                    // Both lookups use the same address pair, owner expander then device; either
                    // result may be null, and the GetValue_ helpers handle each null case.
                    ChildDeviceProtec readChildDevice = readSystem.GetChildDevice(projWirelessPosition.OwnerExpanderCardinalAddress, projWirelessPosition.CardinalAddress);

                    // set cell values
                    cell_ExpanderAdr.Value = this.GetValue_Expander_Number(projWirelessPosition);
                    cell_DeviceAdr.Value = this.GetValue_Device_Number(projWirelessPosition);
                    cell_DeviceType_Prj.Value = this.GetValue_Device_Type_Project(projChildDevice);
                    cell_Programmed_Prj.Value = this.GetValue_Programmed_Project(projChildDevice);
                    // The status image is set here and counted on the next step, so
                    // CountUpCheckResults sees the final image instance.
                    cell_Check_Status.Value = this.GetValue_Check_Status(projChildDevice, readChildDevice);
                    cell_DeviceType_Sys.Value = this.GetValue_Device_Type_System(readChildDevice);

                    // count up
                    this.CountUpCheckResults(cell_Check_Status);

                    this.DataGridView_Data.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// The address is stored as the raw boxed value, with no formatting.
        /// </summary>
        private Object GetValue_Expander_Number(WirelessPositionProtec position)
        {
            Object obj = null;

            obj = position.OwnerExpanderCardinalAddress;

            return obj;
        }

        private Object GetValue_Device_Number(WirelessPositionProtec position)
        {
            Object obj = null;

            obj = position.CardinalAddress;

            return obj;
        }

        /// <summary>
        /// A null project device leaves the cell empty. Otherwise the cell gets the
        /// ChildDeviceUtils name, or the unknown-device text when GetData returns null or throws
        /// UnknownChildDeviceException; any other exception propagates to LoadData.
        /// </summary>
        private Object GetValue_Device_Type_Project(ChildDevice childDeviceProject)
        {
            Object obj = null;

            if (childDeviceProject != null)
            {
                ChildDeviceData childData = null;
                try
                {
                    childData = ChildDeviceUtils.GetData(childDeviceProject.Type, childDeviceProject.Subtype);
                }
                catch (UnknownChildDeviceException) { }

                if (childData != null)
                {
                    obj = childData.Name;
                }
                else
                {
                    obj = this.Unknown_ChildDevice_String;
                }
            }

            return obj;
        }

        /// <summary>
        /// NeedProgramming is checked before NeedRadioProgramming, so a device flagged for both
        /// shows the general needs-programming icon.
        /// </summary>
        private Object GetValue_Programmed_Project(ChildDevice childDeviceProject)
        {
            Object obj = null;

            if (childDeviceProject != null)
            {
                if (childDeviceProject.NeedProgramming)
                {
                    obj = this.NeedProgramming_Image;
                }
                else if (childDeviceProject.NeedRadioProgramming)
                {
                    obj = this.NeedRadioProgramming_Image;
                }
                else
                {
                    obj = this.Programmed_Image;
                }
            }

            return obj;
        }

        /// <summary>
        /// Starts from the unknown image. With both devices present, either programming flag gives
        /// stop, a different type or subtype gives warning, and a match gives go. With only the
        /// project device, a programming flag gives stop, otherwise warning. With only the read
        /// device the result is warning, and with neither it stays unknown. Example: types equal,
        /// subtypes differ, no flags gives warning. The three ifs cover disjoint cases, so at most
        /// one changes the result.
        /// </summary>
        private Object GetValue_Check_Status(ChildDevice childDeviceProject, ChildDeviceProtec childDeviceRead)
        {
            Object obj = this.Cmp_Unknown_Image;

            if (childDeviceProject != null && childDeviceRead != null)
            {
                if (childDeviceProject.NeedProgramming || childDeviceProject.NeedRadioProgramming)
                {
                    obj = this.Cmp_Stop_Image;
                }
                else if (childDeviceProject.Type != childDeviceRead.DeviceType || childDeviceProject.Subtype != childDeviceRead.DeviceSubType)
                {
                    obj = this.Cmp_Warning_Image;
                }
                else
                {
                    obj = this.Cmp_Go_Image;
                }
            }

            if (childDeviceProject != null && childDeviceRead == null)
            {
                if (childDeviceProject.NeedProgramming || childDeviceProject.NeedRadioProgramming)
                {
                    obj = this.Cmp_Stop_Image;
                }
                else
                {
                    obj = this.Cmp_Warning_Image;
                }
            }

            if (childDeviceProject == null && childDeviceRead != null)
            {
                obj = this.Cmp_Warning_Image;
            }

            return obj;
        }

        /// <summary>
        /// Same lookup as the project type column, but using the type and subtype reported by the
        /// read device.
        /// </summary>
        private Object GetValue_Device_Type_System(ChildDeviceProtec childDeviceRead)
        {
            Object obj = null;

            if (childDeviceRead != null)
            {
                ChildDeviceData childData = null;
                try
                {
                    childData = ChildDeviceUtils.GetData(childDeviceRead.DeviceType, childDeviceRead.DeviceSubType);
                }
                catch (UnknownChildDeviceException) { }

                if (childData != null)
                {
                    obj = childData.Name;
                }
                else
                {
                    obj = this.Unknown_ChildDevice_String;
                }
            }

            return obj;
        }
    }
}
