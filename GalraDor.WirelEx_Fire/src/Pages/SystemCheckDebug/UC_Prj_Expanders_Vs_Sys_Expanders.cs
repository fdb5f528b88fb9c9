/*
 * Grid page comparing the project's central node and expanders with those read from the system.
 * LoadData stores the criticality flag, resets grid and counters, and walks indexes 0 to 15. Index
 * 0 pairs the project Translator with the read central node, and indexes 1 to 15 pair the project
 * and read expanders at that address. A row is added only when at least one side exists, and each
 * added row's status cell is counted. Overloaded GetValue_ helpers, chosen by argument type, fill
 * the type, programming and status cells, with names from TranslatorUtils or ExpanderUtils or else
 * the unknown-device text.
 */
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.ProtecMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using System;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
    public class UC_Prj_Expanders_Vs_Sys_Expanders : UC_Check_Debug_Dgv_Base
    {
        /// <summary>
        /// Decides whether a central node that still needs programming shows stop (true) or warning
        /// (false); each LoadData call overwrites it before any status is computed.
        /// </summary>
        private Boolean _cenNodeNeedProgrammingCritical = true;

        /// <summary>Default constructor.</summary>
        public UC_Prj_Expanders_Vs_Sys_Expanders()
            : base()
        {
            // data grid view stuff
            System.Resources.ResourceManager rmanager = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Pages.SystemCheckDebug.Res_Prj_Expanders_Vs_Sys_Expanders", Assembly_Ref);

            // Five columns in fixed order: number, project type, project programming icon, status
            // icon, system type; LoadData adds its cells in this order.
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewImageColumn col3 = new DataGridViewImageColumn();
            DataGridViewImageColumn col4 = new DataGridViewImageColumn();
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();

            col1.HeaderText = rmanager.GetString("ColHead_Expander_Number");
            col2.HeaderText = rmanager.GetString("ColHead_Device_Type_Project");
            col3.HeaderText = rmanager.GetString("ColHead_Programed_Project");
            col4.HeaderText = rmanager.GetString("ColHead_Check_Status");
            col5.HeaderText = rmanager.GetString("ColHead_Device_Type_System");

            DataGridView_Data.Columns.Add(col1);
            DataGridView_Data.Columns.Add(col2);
            DataGridView_Data.Columns.Add(col3);
            DataGridView_Data.Columns.Add(col4);
            DataGridView_Data.Columns.Add(col5);

            // handle header text CR's
            HandleHeaderTxtColumnsCR(DataGridView_Data.Columns);
        }

        /// <summary>
        /// cenNodeNeedProgrammingCritical affects only the index 0 row; an expander that needs
        /// programming always shows stop.
        /// </summary>
        public void LoadData(SystemProtec readSystem, Boolean cenNodeNeedProgrammingCritical)
        {
            // Stored before the loop because GetValue_Check_Status(Translator, ...) reads the
            // field instead of taking it as a parameter.
            this._cenNodeNeedProgrammingCritical = cenNodeNeedProgrammingCritical;

            this.ResetDgv();

            // Index 0 is the central node and 1 to 15 are expander addresses; the same index goes
            // to both the project and the read lookup.
            for (int i = 0; i < 16; i++)
            {
                // A row and its cells are built for every index but kept only when rowNeeded is
                // set, so empty indexes leave no blank rows.
                Boolean rowNeeded = false;

                // generating new cells
                DataGridViewTextBoxCell cell_ExpanderNum = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell cell_Device_Type_Prj = new DataGridViewTextBoxCell();
                DataGridViewImageCell cell_Programmed_Prj = new DataGridViewImageCell();
                DataGridViewImageCell cell_Check_Status = new DataGridViewImageCell();
                DataGridViewTextBoxCell cell_Device_Type_Sys = new DataGridViewTextBoxCell();

                // in case the images are null, we won't display anything
                cell_Programmed_Prj.Style.NullValue = null;
                cell_Check_Status.Style.NullValue = null;
                
                // generate row
                DataGridViewRow row = this.GenerateNewDgvRow();
                row.Cells.Add(cell_ExpanderNum);
                row.Cells.Add(cell_Device_Type_Prj);
                row.Cells.Add(cell_Programmed_Prj);
                row.Cells.Add(cell_Check_Status);
                row.Cells.Add(cell_Device_Type_Sys);

                // cen node / translator
                if (i == 0)
                {
                    Translator cenNode_Project = SagittariusSystem.Instance.Translator;
                    CentralNodeProtec cenNode_Read = readSystem.CentralNode;

                    // Shown when either side has a central node; its number cell is 0.
                    if (cenNode_Project != null || cenNode_Read != null)
                    {
                        cell_ExpanderNum.Value = 0;
                        // Passing the Translator as the Expander argument takes the Translator
                        // branch inside these helpers; the status and system type calls pick the
                        // central node overloads from their argument types.
                        cell_Device_Type_Prj.Value = this.GetValue_Device_Type_Project(cenNode_Project);
                        cell_Programmed_Prj.Value = this.GetValue_Programed_Project(cenNode_Project);
                        cell_Check_Status.Value = this.GetValue_Check_Status(cenNode_Project, cenNode_Read);
                        cell_Device_Type_Sys.Value = this.GetValue_Device_Type_System(cenNode_Read);

                        rowNeeded = true;
                    }
                }
                // expanders
                else if (i > 0)
                {
                    Expander project = SagittariusSystemManager.Instance.GetExpander(i);
                    // The read lookup takes a Byte address; values 1 to 15 fit without loss.
                    ExpanderProtec read = readSystem.GetExpander((Byte)i);

                    if (project != null || read != null)
                    {
                        cell_ExpanderNum.Value = i;
                        cell_Device_Type_Prj.Value = this.GetValue_Device_Type_Project(project);
                        cell_Programmed_Prj.Value = this.GetValue_Programed_Project(project);
                        cell_Check_Status.Value = this.GetValue_Check_Status(project, read);
                        cell_Device_Type_Sys.Value = this.GetValue_Device_Type_System(read);

                        rowNeeded = true;
                    }
                }

                // if row needed we add
                if (rowNeeded)
                {
                    // Only kept rows are counted, so discarded indexes never affect the totals.
                    this.CountUpCheckResults(cell_Check_Status);

                    this.DataGridView_Data.Rows.Add(row);
                    rowNeeded = false;
                }
            }       
        }

        /// <summary>
        /// Translators are named through TranslatorUtils by type and subtype, and other expanders
        /// through ExpanderUtils by the whole object. A null data result gives the unknown-device
        /// text, and a null expander leaves the cell empty. Exceptions from these lookups are not
        /// caught here.
        /// </summary>
        private Object GetValue_Device_Type_Project(Expander expanderProject)
        {
            Object obj = null;

            if (expanderProject != null)
            {
                if (expanderProject is Translator)
                {
                    Translator t = (Translator)expanderProject;
                    TranslatorData tData = TranslatorUtils.GetData(t.Type, t.Subtype);
                    
                    if (tData != null)
                    {
                        obj = tData.Name;
                    }
                    else
                    {
                        obj = this.Unknown_ChildDevice_String;
                    }
                }
                else
                {
                    ExpanderData expData = ExpanderUtils.GetData(expanderProject);

                    if (expData != null)
                    {
                        obj = expData.Name;
                    }
                    else
                    {
                        obj = this.Unknown_ChildDevice_String;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Expanders have one programming flag here, so the icon is either needs-programming or
        /// programmed, never the radio variant used for child devices.
        /// </summary>
        private Object GetValue_Programed_Project(Expander expanderProject)
        {
            Object obj = null;

            if (expanderProject != null)
            {
                if (expanderProject is Translator)
                {
                    Translator t = (Translator)expanderProject;

                    if (t.NeedProgramming)
                    {
                        obj = this.NeedProgramming_Image;
                    }
                    else
                    {
                        obj = this.Programmed_Image;
                    }
                }
                else
                {
                    if (expanderProject.NeedProgramming)
                    {
                        obj = this.NeedProgramming_Image;
                    }
                    else
                    {
                        obj = this.Programmed_Image;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Central node status with both sides present: programming needed gives stop or warning
        /// per the criticality flag, a type or subtype mismatch gives warning, and otherwise go.
        /// With only the project side, programming needed is handled the same way, otherwise
        /// warning. With only the read side the result is warning. With neither it is null, but
        /// LoadData never calls it in that case.
        /// </summary>
        private Object GetValue_Check_Status(Translator translatorProject, CentralNodeProtec centralNodeRead)
        {
            Object obj = null;

            if (translatorProject != null && centralNodeRead != null)
            {
                ENetworkDeviceType? type = null;
                Byte? subType = null;

                if (centralNodeRead is TranslatorProtec)
                {
                    type = ((TranslatorProtec)centralNodeRead).Type;
                    subType = ((TranslatorProtec)centralNodeRead).SubType;
                }
                else if (centralNodeRead is ConventionalExpanderProtec)
                {
                    type = ((ConventionalExpanderProtec)centralNodeRead).Type;
                    subType = ((ConventionalExpanderProtec)centralNodeRead).SubType;
                }

                Boolean typeEqualsSubtype = false;

                // If the read node was neither a TranslatorProtec nor a
                // ConventionalExpanderProtec, type is null and type.Value throws; the catch keeps
                // typeEqualsSubtype false, so such a node counts as a mismatch.
                try
                {
                    typeEqualsSubtype = (translatorProject.Type == type.Value) && (translatorProject.Subtype == subType.Value);
                }
                catch (Exception) { }

                // Programming is checked before the type match, so a node that needs programming
                // never shows go even when its type matches.
                if (translatorProject.NeedProgramming)
                {
                    if (this._cenNodeNeedProgrammingCritical)
                    {
                        obj = Cmp_Stop_Image;
                    }
                    else
                    {
                        obj = Cmp_Warning_Image;
                    }
                }
                else if (!typeEqualsSubtype)
                {
                    obj = Cmp_Warning_Image;
                }
                else
                {
                    obj = Cmp_Go_Image;
                }
            }

            if (translatorProject != null && centralNodeRead == null)
            {
                if (translatorProject.NeedProgramming)
                {
                    if (this._cenNodeNeedProgrammingCritical)
                    {
                        obj = Cmp_Stop_Image;
                    }
                    else
                    {
                        obj = Cmp_Warning_Image;
                    }
                }
                else
                {
                    obj = Cmp_Warning_Image;
                }
            }

            if (translatorProject == null && centralNodeRead != null)
            {
                obj = Cmp_Warning_Image;
            }

            return obj;
        }

        /// <summary>
        /// Expander status follows the same table as the central node, except that needed
        /// programming always gives stop and only Type is compared, not subtype. Example: equal
        /// types and no programming needed gives go, while a read expander alone gives warning. obj
        /// starts null, which LoadData never keeps because it skips indexes with neither side.
        /// </summary>
        private Object GetValue_Check_Status(Expander expanderProject, ExpanderProtec expanderRead)
        {
            Object obj = null;

            if (expanderProject != null && expanderRead != null)
            {
                if (expanderProject.NeedProgramming)
                {
                    obj = Cmp_Stop_Image;
                }
                else if (expanderProject.Type != expanderRead.Type)
                {
                    obj = Cmp_Warning_Image;
                }
                else
                {
                    obj = Cmp_Go_Image;
                }
            }

            if (expanderProject != null && expanderRead == null)
            {
                if (expanderProject.NeedProgramming)
                {
                    obj = Cmp_Stop_Image;
                }
                else
                {
                    obj = Cmp_Warning_Image;
                }
            }

            if (expanderProject == null && expanderRead != null)
            {
                obj = Cmp_Warning_Image;
            }

            return obj;
        }

        /// <summary>
        /// Reads type and subtype as the status check does. For an unrecognised node kind, the null
        /// .Value throws inside the try, typeData stays null and the unknown-device text is shown.
        /// Any exception from TranslatorUtils.GetData ends the same way.
        /// </summary>
        private Object GetValue_Device_Type_System(CentralNodeProtec centralNodeRead)
        {
            Object obj = null;

            if (centralNodeRead != null)
            {
                ENetworkDeviceType? type = null;
                Byte? subType = null;

                if (centralNodeRead is TranslatorProtec)
                {
                    type = ((TranslatorProtec)centralNodeRead).Type;
                    subType = ((TranslatorProtec)centralNodeRead).SubType;
                }
                else if (centralNodeRead is ConventionalExpanderProtec)
                {
                    type = ((ConventionalExpanderProtec)centralNodeRead).Type;
                    subType = ((ConventionalExpanderProtec)centralNodeRead).SubType;
                }

                TranslatorData typeData = null;

                try
                {
                    typeData = TranslatorUtils.GetData(type.Value, subType.Value);
                }
                catch (Exception) { }

                if (typeData != null)
                {
                    obj = typeData.Name;
                }
                else
                {
                    obj = this.Unknown_ChildDevice_String;
                }
            }

            return obj;
        }

        /// <summary>
        /// The system expander name is looked up by the read Type alone; a null result shows the
        /// unknown-device text.
        /// </summary>
        private Object GetValue_Device_Type_System(ExpanderProtec expanderRead)
        {
            Object obj = null;

            if (expanderRead != null)
            {
                ExpanderData typeData = ExpanderUtils.GetData(expanderRead.Type);

                if (typeData != null)
                {
                    obj = typeData.Name;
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
