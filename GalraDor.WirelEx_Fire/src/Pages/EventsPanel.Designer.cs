namespace GalraDor.WirelEx_Fire.Pages
{
    partial class EventsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EventsPanel ) );
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.EventsDataGridView = new System.Windows.Forms.DataGridView();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.EventsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // EventsDataGridView
            // 
            resources.ApplyResources(this.EventsDataGridView, "EventsDataGridView");
            this.EventsDataGridView.AllowUserToAddRows = false;
            this.EventsDataGridView.AllowUserToDeleteRows = false;
            this.EventsDataGridView.AllowUserToResizeRows = false;
            this.EventsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.EventsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.EventsDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                   ( (byte)( 0 ) ) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EventsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.EventsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EventsDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[]
                                                      {
                                                          this.Image, this.Device, this.DeviceAddress, this.Event, this.Time
                                                      } );
            this.EventsDataGridView.GridColor = System.Drawing.Color.Gainsboro;
            this.EventsDataGridView.MultiSelect = false;
            this.EventsDataGridView.Name = "EventsDataGridView";
            this.EventsDataGridView.ReadOnly = true;
            this.EventsDataGridView.RowHeadersVisible = false;
            this.EventsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EventsDataGridView.SelectionChanged += new System.EventHandler( this.EventsDataGridView_SelectionChanged );
            // 
            // Image
            // 
            resources.ApplyResources(this.Image, "Image");
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            // 
            // Device
            // 
            resources.ApplyResources(this.Device, "Device");
            this.Device.Name = "Device";
            this.Device.ReadOnly = true;
            this.Device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceAddress
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DeviceAddress.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.DeviceAddress, "DeviceAddress");
            this.DeviceAddress.Name = "DeviceAddress";
            this.DeviceAddress.ReadOnly = true;
            this.DeviceAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Event
            // 
            resources.ApplyResources(this.Event, "Event");
            this.Event.Name = "Event";
            this.Event.ReadOnly = true;
            this.Event.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Time
            // 
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EventsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EventsDataGridView);
            this.Name = "EventsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.EventsDataGridView)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.DataGridView EventsDataGridView;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn Device;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
    }
}
