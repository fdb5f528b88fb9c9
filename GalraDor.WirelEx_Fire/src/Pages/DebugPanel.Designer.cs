namespace GalraDor.WirelEx_Fire.Pages
{
    partial class DebugPanel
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
            this.MainDebugTabControl = new System.Windows.Forms.TabControl();
            this.RuntimeDataPage = new System.Windows.Forms.TabPage();
            this.RuntimeDataPanel = new WirelEx_Fire.Pages.Debug.DataSetPanel();
            this.RuntimeDataTracePage = new System.Windows.Forms.TabPage();
            this.RuntimeDataTracePanel = new WirelEx_Fire.Pages.Debug.TraceDataPanel();
            this.RuntimeErrorTracePage = new System.Windows.Forms.TabPage();
            this.RuntimeErrorTracePanel = new WirelEx_Fire.Pages.Debug.TraceDataPanel();
            this.HistoryDataPage = new System.Windows.Forms.TabPage();
            this.HistoryDataPanel = new WirelEx_Fire.Pages.Debug.DataSetPanel();
            this.SystemDataPage = new System.Windows.Forms.TabPage();
            this.SystemDataPanel = new WirelEx_Fire.Pages.Debug.DataSetPanel();
            this.SerialPortActivityTracePage = new System.Windows.Forms.TabPage();
            this.SerialPortActivityTracePanel = new WirelEx_Fire.Pages.Debug.TraceDataPanel();
            this.InterfaceEventsTracePage = new System.Windows.Forms.TabPage();
            this.InterfaceEventsTracePanel = new WirelEx_Fire.Pages.Debug.TraceDataPanel();
            this.MainDebugTabControl.SuspendLayout();
            this.RuntimeDataPage.SuspendLayout();
            this.RuntimeDataTracePage.SuspendLayout();
            this.RuntimeErrorTracePage.SuspendLayout();
            this.HistoryDataPage.SuspendLayout();
            this.SystemDataPage.SuspendLayout();
            this.SerialPortActivityTracePage.SuspendLayout();
            this.InterfaceEventsTracePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainDebugTabControl
            // 
            this.MainDebugTabControl.Controls.Add(this.RuntimeDataPage);
            this.MainDebugTabControl.Controls.Add(this.RuntimeDataTracePage);
            this.MainDebugTabControl.Controls.Add(this.RuntimeErrorTracePage);
            this.MainDebugTabControl.Controls.Add(this.HistoryDataPage);
            this.MainDebugTabControl.Controls.Add(this.SystemDataPage);
            this.MainDebugTabControl.Controls.Add(this.SerialPortActivityTracePage);
            this.MainDebugTabControl.Controls.Add(this.InterfaceEventsTracePage);
            this.MainDebugTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDebugTabControl.Location = new System.Drawing.Point( 0, 0 );
            this.MainDebugTabControl.Name = "MainDebugTabControl";
            this.MainDebugTabControl.SelectedIndex = 0;
            this.MainDebugTabControl.Size = new System.Drawing.Size( 800, 600 );
            this.MainDebugTabControl.TabIndex = 0;
            // 
            // RuntimeDataPage
            // 
            this.RuntimeDataPage.Controls.Add(this.RuntimeDataPanel);
            this.RuntimeDataPage.Location = new System.Drawing.Point( 4, 25 );
            this.RuntimeDataPage.Name = "RuntimeDataPage";
            this.RuntimeDataPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.RuntimeDataPage.Size = new System.Drawing.Size( 792, 571 );
            this.RuntimeDataPage.TabIndex = 0;
            this.RuntimeDataPage.Text = "Runtime data";
            this.RuntimeDataPage.UseVisualStyleBackColor = true;
            // 
            // RuntimeDataPanel
            // 
            this.RuntimeDataPanel.DataSource = null;
            this.RuntimeDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuntimeDataPanel.Location = new System.Drawing.Point( 3, 3 );
            this.RuntimeDataPanel.Name = "RuntimeDataPanel";
            this.RuntimeDataPanel.Size = new System.Drawing.Size( 786, 565 );
            this.RuntimeDataPanel.TabIndex = 0;
            // 
            // RuntimeDataTracePage
            // 
            this.RuntimeDataTracePage.Controls.Add(this.RuntimeDataTracePanel);
            this.RuntimeDataTracePage.Location = new System.Drawing.Point( 4, 25 );
            this.RuntimeDataTracePage.Name = "RuntimeDataTracePage";
            this.RuntimeDataTracePage.Padding = new System.Windows.Forms.Padding( 3 );
            this.RuntimeDataTracePage.Size = new System.Drawing.Size( 792, 571 );
            this.RuntimeDataTracePage.TabIndex = 1;
            this.RuntimeDataTracePage.Text = "Runtime data trace";
            this.RuntimeDataTracePage.UseVisualStyleBackColor = true;
            // 
            // RuntimeDataTracePanel
            // 
            this.RuntimeDataTracePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuntimeDataTracePanel.Location = new System.Drawing.Point( 3, 3 );
            this.RuntimeDataTracePanel.Name = "RuntimeDataTracePanel";
            this.RuntimeDataTracePanel.Size = new System.Drawing.Size( 786, 565 );
            this.RuntimeDataTracePanel.TabIndex = 0;
            // 
            // RuntimeErrorTracePage
            // 
            this.RuntimeErrorTracePage.Controls.Add(this.RuntimeErrorTracePanel);
            this.RuntimeErrorTracePage.Location = new System.Drawing.Point( 4, 25 );
            this.RuntimeErrorTracePage.Name = "RuntimeErrorTracePage";
            this.RuntimeErrorTracePage.Size = new System.Drawing.Size( 792, 571 );
            this.RuntimeErrorTracePage.TabIndex = 2;
            this.RuntimeErrorTracePage.Text = "Runtime error trace";
            this.RuntimeErrorTracePage.UseVisualStyleBackColor = true;
            // 
            // RuntimeErrorTracePanel
            // 
            this.RuntimeErrorTracePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuntimeErrorTracePanel.Location = new System.Drawing.Point( 0, 0 );
            this.RuntimeErrorTracePanel.Name = "RuntimeErrorTracePanel";
            this.RuntimeErrorTracePanel.Size = new System.Drawing.Size( 792, 571 );
            this.RuntimeErrorTracePanel.TabIndex = 0;
            // 
            // HistoryDataPage
            // 
            this.HistoryDataPage.Controls.Add(this.HistoryDataPanel);
            this.HistoryDataPage.Location = new System.Drawing.Point( 4, 25 );
            this.HistoryDataPage.Name = "HistoryDataPage";
            this.HistoryDataPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.HistoryDataPage.Size = new System.Drawing.Size( 792, 571 );
            this.HistoryDataPage.TabIndex = 5;
            this.HistoryDataPage.Text = "History data";
            this.HistoryDataPage.UseVisualStyleBackColor = true;
            // 
            // HistoryDataPanel
            // 
            this.HistoryDataPanel.DataSource = null;
            this.HistoryDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HistoryDataPanel.Location = new System.Drawing.Point( 3, 3 );
            this.HistoryDataPanel.Name = "HistoryDataPanel";
            this.HistoryDataPanel.Size = new System.Drawing.Size( 786, 565 );
            this.HistoryDataPanel.TabIndex = 0;
            // 
            // SystemDataPage
            // 
            this.SystemDataPage.Controls.Add(this.SystemDataPanel);
            this.SystemDataPage.Location = new System.Drawing.Point( 4, 25 );
            this.SystemDataPage.Name = "SystemDataPage";
            this.SystemDataPage.Padding = new System.Windows.Forms.Padding( 3 );
            this.SystemDataPage.Size = new System.Drawing.Size( 792, 571 );
            this.SystemDataPage.TabIndex = 6;
            this.SystemDataPage.Text = "System data";
            this.SystemDataPage.UseVisualStyleBackColor = true;
            // 
            // SystemDataPanel
            // 
            this.SystemDataPanel.DataSource = null;
            this.SystemDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemDataPanel.Location = new System.Drawing.Point( 3, 3 );
            this.SystemDataPanel.Name = "SystemDataPanel";
            this.SystemDataPanel.Size = new System.Drawing.Size( 786, 565 );
            this.SystemDataPanel.TabIndex = 0;
            // 
            // SerialPortActivityTracePage
            // 
            this.SerialPortActivityTracePage.Controls.Add(this.SerialPortActivityTracePanel);
            this.SerialPortActivityTracePage.Location = new System.Drawing.Point( 4, 25 );
            this.SerialPortActivityTracePage.Name = "SerialPortActivityTracePage";
            this.SerialPortActivityTracePage.Size = new System.Drawing.Size( 792, 571 );
            this.SerialPortActivityTracePage.TabIndex = 3;
            this.SerialPortActivityTracePage.Text = "Serial port activity trace";
            this.SerialPortActivityTracePage.UseVisualStyleBackColor = true;
            // 
            // SerialPortActivityTracePanel
            // 
            this.SerialPortActivityTracePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SerialPortActivityTracePanel.Location = new System.Drawing.Point( 0, 0 );
            this.SerialPortActivityTracePanel.Name = "SerialPortActivityTracePanel";
            this.SerialPortActivityTracePanel.Size = new System.Drawing.Size( 792, 571 );
            this.SerialPortActivityTracePanel.TabIndex = 0;
            this.SerialPortActivityTracePanel.Visible = false;
            // 
            // InterfaceEventsTracePage
            // 
            this.InterfaceEventsTracePage.Controls.Add(this.InterfaceEventsTracePanel);
            this.InterfaceEventsTracePage.Location = new System.Drawing.Point( 4, 25 );
            this.InterfaceEventsTracePage.Name = "InterfaceEventsTracePage";
            this.InterfaceEventsTracePage.Size = new System.Drawing.Size( 792, 571 );
            this.InterfaceEventsTracePage.TabIndex = 4;
            this.InterfaceEventsTracePage.Text = "Interface events trace";
            this.InterfaceEventsTracePage.UseVisualStyleBackColor = true;
            // 
            // InterfaceEventsTracePanel
            // 
            this.InterfaceEventsTracePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InterfaceEventsTracePanel.Location = new System.Drawing.Point( 0, 0 );
            this.InterfaceEventsTracePanel.Name = "InterfaceEventsTracePanel";
            this.InterfaceEventsTracePanel.Size = new System.Drawing.Size( 792, 571 );
            this.InterfaceEventsTracePanel.TabIndex = 0;
            // 
            // DebugPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainDebugTabControl);
            this.Name = "DebugPanel";
            this.Size = new System.Drawing.Size( 800, 600 );
            this.MainDebugTabControl.ResumeLayout( false );
            this.RuntimeDataPage.ResumeLayout( false );
            this.RuntimeDataTracePage.ResumeLayout( false );
            this.RuntimeErrorTracePage.ResumeLayout( false );
            this.HistoryDataPage.ResumeLayout( false );
            this.SystemDataPage.ResumeLayout( false );
            this.SerialPortActivityTracePage.ResumeLayout( false );
            this.InterfaceEventsTracePage.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TabControl MainDebugTabControl;
        private System.Windows.Forms.TabPage RuntimeDataPage;
        private System.Windows.Forms.TabPage RuntimeDataTracePage;
        private WirelEx_Fire.Pages.Debug.DataSetPanel RuntimeDataPanel;
        private WirelEx_Fire.Pages.Debug.TraceDataPanel RuntimeDataTracePanel;
        private System.Windows.Forms.TabPage RuntimeErrorTracePage;
        private WirelEx_Fire.Pages.Debug.TraceDataPanel RuntimeErrorTracePanel;
        private System.Windows.Forms.TabPage SerialPortActivityTracePage;
        private WirelEx_Fire.Pages.Debug.TraceDataPanel SerialPortActivityTracePanel;
        private System.Windows.Forms.TabPage InterfaceEventsTracePage;
        private WirelEx_Fire.Pages.Debug.TraceDataPanel InterfaceEventsTracePanel;
        private System.Windows.Forms.TabPage HistoryDataPage;
        private System.Windows.Forms.TabPage SystemDataPage;
        private Debug.DataSetPanel HistoryDataPanel;
        private Debug.DataSetPanel SystemDataPanel;
    }
}
