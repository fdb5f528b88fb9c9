/*
 * Shows the translator's loop-address table in a read-only grid and lets the user edit its rows
 * through a context menu. The form reads the shared Translator and TranslatorTable from
 * SagittariusSystem.Instance on load and saves the starting base loop addresses. Every edit (move,
 * address properties, clear row, fill, clear table) changes the TranslatorTable model first and
 * then calls RefreshTable, which rebuilds the grid rows from the model. On closing, the saved
 * addresses are compared with the current ones to decide whether the translator must be
 * reprogrammed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.TranslatorTableRows;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration
{
    /// <summary>
    /// Holds no grid data of its own: the grid rows are wrapper objects (TranslatorTableRow,
    /// EmptyTableRow, DeviceTableRow) built over TranslatorTable rows, and the context menu picks
    /// its actions by the wrapper type.
    /// </summary>
    public class TranslatorTableForm : Form
    {
        /// <summary>
        /// Taken from SagittariusSystem.Instance on load and may be null, in which case Load stops
        /// before reading base addresses or building the grid.
        /// </summary>
        private Translator Translator;
        /// <summary>
        /// Taken from SagittariusSystem.Instance on load; row indexes in the grid match indexes
        /// into this table one to one.
        /// </summary>
        private TranslatorTable TranslatorTable;

        // Старые параметры для проверки корректности стоп-адресов
        private byte oldBaseDevicesAddress;
        /// <summary>
        /// Compared with the table's current value in FormClosing, and only when
        /// SeparatedDevicesAddress is true.
        /// </summary>
        private byte oldBaseDetectorsAddress;
        /// <summary>
        /// Like the detectors value, checked on closing only in separated-address mode.
        /// </summary>
        private byte oldBaseModulesAddress;

        public TranslatorTableForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up headers, the address spinners and the edit rights for the current routing mode,
        /// then fills the grid.
        /// </summary>
        private void TranslatorTableForm_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.applyButton;
            this.Translator = SagittariusSystem.Instance.Translator;
            this.TranslatorTable = SagittariusSystem.Instance.TranslatorTable;
            // при ручном режиме таблица становится недоступной для редактирования
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Localization.UIElements", typeof(TranslatorTableForm).Assembly);
            if (SagittariusSystem.Instance.RoutingMode == ERoutingMode.Manual)
            {
                // In manual routing mode the first column is titled as a position rather than a
                // loop address.
                this.TranslatorTableDataGridView.Columns[0].HeaderText = resourceManager.GetString("TranslatorTableForm_FirstColumn_Position_Alternative");
            }
            else
            {
                this.TranslatorTableDataGridView.Columns[0].HeaderText = resourceManager.GetString("TranslatorTableForm_FirstColumn_LoopAddress");
            }
            // The base-address panel is hidden and its layout column is collapsed to zero width
            // before any further setup, so the spinner setup below runs on hidden controls.
            this.BasicLoopAddressGroupBox.Visible = false;
            this.TableLayoutPanel.ColumnStyles[1].Width = 0.0f;
            // если транслятора нет, то больше здесь нечего делать
            if (this.Translator == null)
            {
                // Returning here leaves the grid empty and the old base addresses at zero.
                return;
            }
            // Запомним старые опорные адреса
            this.oldBaseDevicesAddress = this.TranslatorTable.BaseDevicesLoopAddress;
            this.oldBaseDetectorsAddress = this.TranslatorTable.BaseDetectorsLoopAddress;
            this.oldBaseModulesAddress = this.TranslatorTable.BaseModulesLoopAddress;

            // In shared mode one spinner covers all devices; in separated mode detectors and
            // modules have their own ranges and spinners, and the group box is made taller to fit
            // the second row.
            if (this.TranslatorTable.SeparatedDevicesAddress == false)
            {
                this.DevicesNumericUpDown.Minimum = this.TranslatorTable.MinDevicesLoopAddress;
                this.DevicesNumericUpDown.Maximum = this.TranslatorTable.MaxDevicesLoopAddress;
                this.DevicesNumericUpDown.Visible = true;
                // Minimum and Maximum are set before Value because NumericUpDown throws
                // ArgumentOutOfRangeException for a Value outside its range, and the designer
                // ranges may not cover the table's ranges.
                this.DevicesNumericUpDown.Value = this.oldBaseDevicesAddress;
                this.DetectorsLabel.Visible = false;
                this.DetectorsNumericUpDown.Visible = false;
                this.ModulesLabel.Visible = false;
                this.ModulesNumericUpDown.Visible = false;
                this.BasicLoopAddressGroupBox.Height = 80;

            }
            else
            {
                this.DevicesNumericUpDown.Visible = false;
                this.ModulesLabel.Visible = true;
                this.ModulesNumericUpDown.Minimum = this.TranslatorTable.MinModulesLoopAddress;
                this.ModulesNumericUpDown.Maximum = this.TranslatorTable.MaxModulesLoopAddress;
                this.ModulesNumericUpDown.Visible = true;
                this.ModulesNumericUpDown.Value = this.oldBaseModulesAddress;
                this.DetectorsLabel.Visible = true;
                this.DetectorsNumericUpDown.Minimum = this.TranslatorTable.MinDetectorsLoopAddress;
                this.DetectorsNumericUpDown.Maximum = this.TranslatorTable.MaxDetectorsLoopAddress;
                this.DetectorsNumericUpDown.Visible = true;
                this.DetectorsNumericUpDown.Value = this.oldBaseDetectorsAddress;
                this.BasicLoopAddressGroupBox.Height = 108;
            }
            // Manual routing makes the table view-only: the spinners and the Apply button are
            // disabled here, and the row menu items are hidden in the Opening handler.
            if (SagittariusSystem.Instance.RoutingMode == ERoutingMode.Manual)
            {
                this.DevicesNumericUpDown.Enabled = false;
                this.DetectorsNumericUpDown.Enabled = false;
                this.ModulesNumericUpDown.Enabled = false;
                this.applyButton.Enabled = false;
            }
            // The grid is built only after the spinners are set, because RefreshTable sizes the
            // grid from the table's current base addresses.
            this.RefreshTable();
        }

        /// <summary>
        /// Any change of a base address made while the form was open, whether through Apply or
        /// Fill, sets NeedProgramming, even if the change was later undone by hand to a different
        /// value and back.
        /// </summary>
        private void TranslatorTableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Если изменился стоп-адрес для детекторов и модулей, то
            // выставляем признак необходимости конфигурирования
            if (this.TranslatorTable.SeparatedDevicesAddress == true)
            {
                if (this.TranslatorTable.BaseDetectorsLoopAddress != this.oldBaseDetectorsAddress)
                {
                    this.Translator.NeedProgramming = true;
                }
                if (this.TranslatorTable.BaseModulesLoopAddress != this.oldBaseModulesAddress)
                {
                    this.Translator.NeedProgramming = true;
                }
            }
            else
            {
                if (this.TranslatorTable.BaseDevicesLoopAddress != this.oldBaseDevicesAddress)
                {
                    this.Translator.NeedProgramming = true;
                }
            }
        }

        /// <summary>
        /// The first column shows the stored value reduced by one, so a stored 5 is displayed as 4;
        /// the value is parsed from its string form, so it must be an integer for every row.
        /// </summary>
        private void TranslatorTableDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Value = int.Parse(e.Value.ToString()) - 1;
            }
        }

        private void TranslatorTableDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // перемещаем выделение Row при клике правой кнопкой мыши
            int rowIndex = e.RowIndex;
            // Clicks on column headers arrive with RowIndex -1 and are ignored; any mouse button,
            // not only the right one, moves the selection.
            if ((rowIndex >= 0) && (rowIndex < TranslatorTableDataGridView.Rows.Count))
            {
                TranslatorTableDataGridView.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Relies on exactly one selected row, which the grid's FullRowSelect and MultiSelect =
        /// false settings keep.
        /// </summary>
        private void TableContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // меняем контекстное меню в зависимости от типа выделенной строки
            DataGridViewRow row = this.TranslatorTableDataGridView.SelectedRows[0];
            // Only device rows can be moved or cleared; empty and device rows can have address
            // properties; the translator row gets none of these.
            MoveDeviceToolStripMenuItem.Enabled = row is DeviceTableRow;
            ClearAddressToolStripMenuItem.Enabled = row is DeviceTableRow;
            AddressPropertiesToolStripMenuItem.Enabled = (row is EmptyTableRow) || (row is DeviceTableRow);
            
            
            // The Fill and Clear Table items stay visible in both modes; only the per-row items
            // and their separators are hidden in manual mode.
            if (SagittariusSystem.Instance.RoutingMode == ERoutingMode.Manual)
            {
                MoveDeviceToolStripMenuItem.Visible = false;
                moveDeviceToolStripSeparator.Visible = false;
                AddressPropertiesToolStripMenuItem.Visible = false;
                ClearAddressToolStripMenuItem.Visible = false;
                addressOptionsToolStripSeparator.Visible = false;
            }
            else
            {
                MoveDeviceToolStripMenuItem.Visible = true;
                moveDeviceToolStripSeparator.Visible = true;
                AddressPropertiesToolStripMenuItem.Visible = true;
                ClearAddressToolStripMenuItem.Visible = true;
                addressOptionsToolStripSeparator.Visible = true;
            }
        }

        private void MoveDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid row index is used directly as the table index, which holds because
            // RefreshTable adds rows in table order starting at index 0.
            DataGridViewRow row = this.TranslatorTableDataGridView.SelectedRows[0];
            TranslatorTable.Row tableRow = this.TranslatorTable[row.Index];
            DevicePropertiesForm dialog = new DevicePropertiesForm(tableRow);
            DialogResult dialogResult = dialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                // UpdateGaps runs only when the dialog returns OK, before the grid is rebuilt;
                // this handler does not set NeedProgramming itself.
                this.TranslatorTable.UpdateGaps();
                this.RefreshTable();
            }
        }

        private void AddressPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this.TranslatorTableDataGridView.SelectedRows[0];
            TranslatorTable.Row tableRow = this.TranslatorTable[row.Index];
            AddressPropertiesForm dialog = new AddressPropertiesForm(tableRow);
            DialogResult dialogResult = dialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                // Same sequence as moving a device: the dialog edits the table row in place, and
                // the grid is rebuilt only on OK.
                this.TranslatorTable.UpdateGaps();
                this.RefreshTable();
            }
        }

        private void ClearAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this.TranslatorTableDataGridView.SelectedRows[0];
            // Resets the selected table row to the Empty type and then recomputes gaps, so the row
            // can reappear as a gap or an empty row after the refresh.
            this.TranslatorTable[row.Index].InitializeRowData(TranslatorTable.Row.RowType.Empty);
            this.TranslatorTable.UpdateGaps();
            this.RefreshTable();
            // конфигурирование необходимо
            if (this.Translator != null)
            {
                this.Translator.NeedProgramming = true;
            }
        }

        private void FillTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The builder may return null; the dialog, if any, is shown only after the table has
            // been filled and redrawn.
            RemoteViewCancelForm remoteViewCancelForm = RemoteViewCancelForm.Builder(SagittariusSystem.Instance);

            // The spinner values are written into the table before ForceAutoFill so the fill
            // starts from the addresses the user entered, even if Apply was never pressed.
            if (this.TranslatorTable.SeparatedDevicesAddress == true)
            {
                TranslatorTable.BaseDetectorsLoopAddress = (byte)this.DetectorsNumericUpDown.Value;
                TranslatorTable.BaseModulesLoopAddress = (byte)this.ModulesNumericUpDown.Value;
            }
            else
            {
                TranslatorTable.BaseDevicesLoopAddress = (byte)this.DevicesNumericUpDown.Value;
            }
            this.TranslatorTable.ForceAutoFill();
            this.RefreshTable();

            if (remoteViewCancelForm != null)
            {
                remoteViewCancelForm.ShowDialog();
            }
            // конфигурирование необходимо
            if (this.Translator != null)
            {
                this.Translator.NeedProgramming = true;
            }
        }

        private void ClearTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clear Table follows the same order as Fill: change the model, redraw, show the
            // remote-view dialog if one was built, then mark the translator for reprogramming.
            RemoteViewCancelForm remoteViewCancelForm = RemoteViewCancelForm.Builder(SagittariusSystem.Instance);

            this.TranslatorTable.Clear();
            this.RefreshTable();

            if (remoteViewCancelForm != null)
            {
                remoteViewCancelForm.ShowDialog();
            }
            // конфигурирование необходимо
            if (this.Translator != null)
            {
                this.Translator.NeedProgramming = true;
            }
        }

        /// <summary>
        /// In separated mode the two base addresses are applied without a capacity check; only the
        /// shared-address mode checks that the translator fits.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (this.TranslatorTable.SeparatedDevicesAddress == true)
            {
                TranslatorTable.BaseDetectorsLoopAddress = (byte)this.DetectorsNumericUpDown.Value;
                TranslatorTable.BaseModulesLoopAddress = (byte)this.ModulesNumericUpDown.Value;
            }
            else
            {
                byte newBaseDevicesAddress = (byte)this.DevicesNumericUpDown.Value;
                // проверка на то, чтобы транслятор влез в таблицу
                if ((this.Translator.ChildDevices.Capacity + newBaseDevicesAddress) > this.TranslatorTable.MaxDevicesLoopAddress)
                {
                    System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("GalraDor.WirelEx_Fire.Localization.Messages", typeof(TranslatorTableForm).Assembly);
                    string message = resourceManager.GetString("Message_TranslatorTableCapacityLimited");
                    string message2 = String.Format(message, newBaseDevicesAddress, this.TranslatorTable.MaxDevicesLoopAddress - newBaseDevicesAddress);
                    DialogResult dialogResult = MessageBox.Show(message2, OEMInfo.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Answering No puts the spinner back to the table's current base and returns
                    // without redrawing; Yes keeps the shorter range.
                    if (dialogResult == DialogResult.No)
                    {
                        // восстановим старый адрес
                        this.DevicesNumericUpDown.Value = this.TranslatorTable.BaseDevicesLoopAddress;
                        return;
                    }
                }
                // все нормально - устанавливаем новый адрес
                TranslatorTable.BaseDevicesLoopAddress = newBaseDevicesAddress;
            }
            // обновляем таблицу в любом случае
            this.RefreshTable();
        }

        /// <summary>
        /// Rebuilds the grid: one translator row plus as many address rows as fit between the base
        /// and maximum address, capped at the translator's child capacity.
        /// </summary>
        public void RefreshTable()
        {
            // Reads the translator from SagittariusSystem.Instance rather than the field, and uses
            // it without a null check.
            Translator translator = SagittariusSystem.Instance.Translator;
            // удаляем все строки из таблицы
            this.TranslatorTableDataGridView.Rows.Clear();
            int tableRows = 1;
            // зарезервируем строку для транслятора
            if (this.TranslatorTable.SeparatedDevicesAddress == true)
            {
                int firstDetector = this.TranslatorTable.BaseDetectorsLoopAddress;
                int lastDetector = this.TranslatorTable.MaxDetectorsLoopAddress;
                // Example: capacity 64, base 1, maximum 99 gives 1 + min(64, 98) = 65 rows; with
                // base 60 it gives 1 + min(64, 39) = 40 rows.
                tableRows += Math.Min(translator.ChildDevices.Capacity, lastDetector - firstDetector);
            }
            else
            {
                int firstDevice = this.TranslatorTable.BaseDevicesLoopAddress;
                int lastDevice = this.TranslatorTable.MaxDevicesLoopAddress;
                tableRows += Math.Min(translator.ChildDevices.Capacity, lastDevice - firstDevice);
            }
            // начинаем добавлять строки в таблицу
            for (int tableRowIndex = 0; tableRowIndex < tableRows; tableRowIndex++)
            {
                TranslatorTable.Row tableRow = this.TranslatorTable[tableRowIndex];
                // проверка типов TableRow
                switch (tableRow.Type)
                {
                    // An Empty or Gap row at index 0 is turned into the Translator row in the
                    // shared table, so the first row always shows the translator once the grid is
                    // drawn.
                    case (TranslatorTable.Row.RowType.Empty):
                    case (TranslatorTable.Row.RowType.Gap):
                        // только первая пустая строка в таблице может стать строкой Translator'a
                        if (tableRowIndex == 0)
                        {
                            SagittariusSystem.Instance.TranslatorTable[tableRowIndex].Type = TranslatorTable.Row.RowType.Translator;
                            this.TranslatorTableDataGridView.Rows.Add(new TranslatorTableRow(tableRow));
                        }
                        else
                        {
                            this.TranslatorTableDataGridView.Rows.Add(new EmptyTableRow(tableRow));
                        }
                        break;
                    case (TranslatorTable.Row.RowType.Translator):
                        this.TranslatorTableDataGridView.Rows.Add(new TranslatorTableRow(tableRow));
                        break;
                    // Detectors and modules share the DeviceTableRow wrapper, which is the type
                    // the context menu checks for move and clear.
                    case (TranslatorTable.Row.RowType.Detector):
                    case (TranslatorTable.Row.RowType.Module):
                        this.TranslatorTableDataGridView.Rows.Add(new DeviceTableRow(tableRow));
                        break;
                }
            }
            // проинициализируем оставшиеся TableRow'ы пустыми значениями
            for (int tableRowIndex = tableRows; tableRowIndex < translator.ChildDevices.Capacity + 1; tableRowIndex++)
            {
                TranslatorTable.Row tableRow = this.TranslatorTable[tableRowIndex];
                tableRow.InitializeRowData(TranslatorTable.Row.RowType.Empty);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components, such as the context menu, only on an
            // explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslatorTableForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MoveDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDeviceToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AddressPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressOptionsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.FillTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.TranslatorTableDataGridView = new System.Windows.Forms.DataGridView();
            this.LoopAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpanderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BasicLoopAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.ModulesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DevicesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DetectorsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DevicesLabel = new System.Windows.Forms.Label();
            this.ModulesLabel = new System.Windows.Forms.Label();
            this.DetectorsLabel = new System.Windows.Forms.Label();
            this.TableContextMenuStrip.SuspendLayout();
            this.TableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TranslatorTableDataGridView)).BeginInit();
            this.BasicLoopAddressGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevicesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetectorsNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TableContextMenuStrip
            // 
            this.TableContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.TableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveDeviceToolStripMenuItem,
            this.moveDeviceToolStripSeparator,
            this.AddressPropertiesToolStripMenuItem,
            this.ClearAddressToolStripMenuItem,
            this.addressOptionsToolStripSeparator,
            this.FillTableToolStripMenuItem,
            this.ClearTableToolStripMenuItem});
            this.TableContextMenuStrip.Name = "TableContextMenuStrip";
            resources.ApplyResources(this.TableContextMenuStrip, "TableContextMenuStrip");
            this.TableContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.TableContextMenuStrip_Opening);
            // 
            // MoveDeviceToolStripMenuItem
            // 
            this.MoveDeviceToolStripMenuItem.Name = "MoveDeviceToolStripMenuItem";
            resources.ApplyResources(this.MoveDeviceToolStripMenuItem, "MoveDeviceToolStripMenuItem");
            this.MoveDeviceToolStripMenuItem.Click += new System.EventHandler(this.MoveDeviceToolStripMenuItem_Click);
            // 
            // moveDeviceToolStripSeparator
            // 
            this.moveDeviceToolStripSeparator.Name = "moveDeviceToolStripSeparator";
            resources.ApplyResources(this.moveDeviceToolStripSeparator, "moveDeviceToolStripSeparator");
            // 
            // AddressPropertiesToolStripMenuItem
            // 
            this.AddressPropertiesToolStripMenuItem.Name = "AddressPropertiesToolStripMenuItem";
            resources.ApplyResources(this.AddressPropertiesToolStripMenuItem, "AddressPropertiesToolStripMenuItem");
            this.AddressPropertiesToolStripMenuItem.Click += new System.EventHandler(this.AddressPropertiesToolStripMenuItem_Click);
            // 
            // ClearAddressToolStripMenuItem
            // 
            this.ClearAddressToolStripMenuItem.Name = "ClearAddressToolStripMenuItem";
            resources.ApplyResources(this.ClearAddressToolStripMenuItem, "ClearAddressToolStripMenuItem");
            this.ClearAddressToolStripMenuItem.Click += new System.EventHandler(this.ClearAddressToolStripMenuItem_Click);
            // 
            // addressOptionsToolStripSeparator
            // 
            this.addressOptionsToolStripSeparator.Name = "addressOptionsToolStripSeparator";
            resources.ApplyResources(this.addressOptionsToolStripSeparator, "addressOptionsToolStripSeparator");
            // 
            // FillTableToolStripMenuItem
            // 
            this.FillTableToolStripMenuItem.Name = "FillTableToolStripMenuItem";
            resources.ApplyResources(this.FillTableToolStripMenuItem, "FillTableToolStripMenuItem");
            this.FillTableToolStripMenuItem.Click += new System.EventHandler(this.FillTableToolStripMenuItem_Click);
            // 
            // ClearTableToolStripMenuItem
            // 
            this.ClearTableToolStripMenuItem.Name = "ClearTableToolStripMenuItem";
            resources.ApplyResources(this.ClearTableToolStripMenuItem, "ClearTableToolStripMenuItem");
            this.ClearTableToolStripMenuItem.Click += new System.EventHandler(this.ClearTableToolStripMenuItem_Click);
            // 
            // TableLayoutPanel
            // 
            resources.ApplyResources(this.TableLayoutPanel, "TableLayoutPanel");
            this.TableLayoutPanel.Controls.Add(this.TranslatorTableDataGridView, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.BasicLoopAddressGroupBox, 1, 0);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            // 
            // TranslatorTableDataGridView
            // 
            this.TranslatorTableDataGridView.AllowUserToAddRows = false;
            this.TranslatorTableDataGridView.AllowUserToDeleteRows = false;
            this.TranslatorTableDataGridView.AllowUserToResizeRows = false;
            this.TranslatorTableDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.TranslatorTableDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.TranslatorTableDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TranslatorTableDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.TranslatorTableDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TranslatorTableDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LoopAddress,
            this.ExpanderNumber,
            this.DeviceNumber,
            this.DeviceType,
            this.Comment});
            this.TranslatorTableDataGridView.ContextMenuStrip = this.TableContextMenuStrip;
            resources.ApplyResources(this.TranslatorTableDataGridView, "TranslatorTableDataGridView");
            this.TranslatorTableDataGridView.GridColor = System.Drawing.Color.Gainsboro;
            this.TranslatorTableDataGridView.MultiSelect = false;
            this.TranslatorTableDataGridView.Name = "TranslatorTableDataGridView";
            this.TranslatorTableDataGridView.ReadOnly = true;
            this.TranslatorTableDataGridView.RowHeadersVisible = false;
            this.TranslatorTableDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TranslatorTableDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.TranslatorTableDataGridView_CellFormatting);
            this.TranslatorTableDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.TranslatorTableDataGridView_CellMouseDown);
            // 
            // LoopAddress
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LoopAddress.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.LoopAddress, "LoopAddress");
            this.LoopAddress.Name = "LoopAddress";
            this.LoopAddress.ReadOnly = true;
            this.LoopAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ExpanderNumber
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ExpanderNumber.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ExpanderNumber, "ExpanderNumber");
            this.ExpanderNumber.Name = "ExpanderNumber";
            this.ExpanderNumber.ReadOnly = true;
            this.ExpanderNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceNumber
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DeviceNumber.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.DeviceNumber, "DeviceNumber");
            this.DeviceNumber.Name = "DeviceNumber";
            this.DeviceNumber.ReadOnly = true;
            this.DeviceNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceType
            // 
            resources.ApplyResources(this.DeviceType, "DeviceType");
            this.DeviceType.Name = "DeviceType";
            this.DeviceType.ReadOnly = true;
            this.DeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Comment
            // 
            resources.ApplyResources(this.Comment, "Comment");
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            this.Comment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BasicLoopAddressGroupBox
            // 
            this.BasicLoopAddressGroupBox.Controls.Add(this.applyButton);
            this.BasicLoopAddressGroupBox.Controls.Add(this.ModulesNumericUpDown);
            this.BasicLoopAddressGroupBox.Controls.Add(this.DevicesNumericUpDown);
            this.BasicLoopAddressGroupBox.Controls.Add(this.DetectorsNumericUpDown);
            this.BasicLoopAddressGroupBox.Controls.Add(this.DevicesLabel);
            this.BasicLoopAddressGroupBox.Controls.Add(this.ModulesLabel);
            this.BasicLoopAddressGroupBox.Controls.Add(this.DetectorsLabel);
            resources.ApplyResources(this.BasicLoopAddressGroupBox, "BasicLoopAddressGroupBox");
            this.BasicLoopAddressGroupBox.Name = "BasicLoopAddressGroupBox";
            this.BasicLoopAddressGroupBox.TabStop = false;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // ModulesNumericUpDown
            // 
            resources.ApplyResources(this.ModulesNumericUpDown, "ModulesNumericUpDown");
            this.ModulesNumericUpDown.Maximum = new decimal(new int[] {
            199,
            0,
            0,
            0});
            this.ModulesNumericUpDown.Minimum = new decimal(new int[] {
            101,
            0,
            0,
            0});
            this.ModulesNumericUpDown.Name = "ModulesNumericUpDown";
            this.ModulesNumericUpDown.Value = new decimal(new int[] {
            101,
            0,
            0,
            0});
            // 
            // DevicesNumericUpDown
            // 
            resources.ApplyResources(this.DevicesNumericUpDown, "DevicesNumericUpDown");
            this.DevicesNumericUpDown.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.DevicesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DevicesNumericUpDown.Name = "DevicesNumericUpDown";
            this.DevicesNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DetectorsNumericUpDown
            // 
            resources.ApplyResources(this.DetectorsNumericUpDown, "DetectorsNumericUpDown");
            this.DetectorsNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.DetectorsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DetectorsNumericUpDown.Name = "DetectorsNumericUpDown";
            this.DetectorsNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DevicesLabel
            // 
            resources.ApplyResources(this.DevicesLabel, "DevicesLabel");
            this.DevicesLabel.Name = "DevicesLabel";
            // 
            // ModulesLabel
            // 
            resources.ApplyResources(this.ModulesLabel, "ModulesLabel");
            this.ModulesLabel.Name = "ModulesLabel";
            // 
            // DetectorsLabel
            // 
            resources.ApplyResources(this.DetectorsLabel, "DetectorsLabel");
            this.DetectorsLabel.Name = "DetectorsLabel";
            // 
            // TranslatorTableForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel);
            this.MinimizeBox = false;
            this.Name = "TranslatorTableForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TranslatorTableForm_FormClosing);
            this.Load += new System.EventHandler(this.TranslatorTableForm_Load);
            this.TableContextMenuStrip.ResumeLayout(false);
            this.TableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TranslatorTableDataGridView)).EndInit();
            this.BasicLoopAddressGroupBox.ResumeLayout(false);
            this.BasicLoopAddressGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevicesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetectorsNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the context menu strip so Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip TableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddressPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FillTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearTableToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        /// <summary>
        /// Configured in the designer as read-only, full-row select and single selection, with the
        /// context menu attached; the event handlers above depend on these settings.
        /// </summary>
        private System.Windows.Forms.DataGridView TranslatorTableDataGridView;
        private System.Windows.Forms.GroupBox BasicLoopAddressGroupBox;
        private System.Windows.Forms.NumericUpDown ModulesNumericUpDown;
        private System.Windows.Forms.NumericUpDown DevicesNumericUpDown;
        private System.Windows.Forms.NumericUpDown DetectorsNumericUpDown;
        private System.Windows.Forms.Label DevicesLabel;
        private System.Windows.Forms.Label ModulesLabel;
        private System.Windows.Forms.Label DetectorsLabel;
        private System.Windows.Forms.ToolStripSeparator moveDeviceToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem MoveDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator addressOptionsToolStripSeparator;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoopAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpanderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
        /// <summary>
        /// Set as the form's AcceptButton on load, so Enter applies the base address unless manual
        /// mode has disabled it.
        /// </summary>
        private System.Windows.Forms.Button applyButton;
    }
}
