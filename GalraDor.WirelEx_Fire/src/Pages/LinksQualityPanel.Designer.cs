namespace GalraDor.WirelEx_Fire.Pages
{
    partial class LinksQualityPanel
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
            this.components = new System.ComponentModel.Container();
            this.HSplitContainer = new System.Windows.Forms.SplitContainer();
            this.VSplitContainer = new System.Windows.Forms.SplitContainer();
            this.NetworkDevicesLinksTablePanel = new WirelEx_Fire.Pages.LinksQuality.NetworkDevicesLinksTablePanel();
            this.SummaryPanel = new WirelEx_Fire.Pages.LinksQuality.LinksSummaryPanel();
            this.SubsystemTablePanel = new WirelEx_Fire.Pages.LinksQuality.SubsystemLinksTablePanel();
            this.UpdateTimer = new System.Windows.Forms.Timer( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.HSplitContainer ) ).BeginInit();
            this.HSplitContainer.Panel1.SuspendLayout();
            this.HSplitContainer.Panel2.SuspendLayout();
            this.HSplitContainer.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.VSplitContainer ) ).BeginInit();
            this.VSplitContainer.Panel1.SuspendLayout();
            this.VSplitContainer.Panel2.SuspendLayout();
            this.VSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // HSplitContainer
            // 
            this.HSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HSplitContainer.Location = new System.Drawing.Point( 0, 0 );
            this.HSplitContainer.Margin = new System.Windows.Forms.Padding( 4 );
            this.HSplitContainer.Name = "HSplitContainer";
            // 
            // HSplitContainer.Panel1
            // 
            this.HSplitContainer.Panel1.Controls.Add(this.VSplitContainer);
            // 
            // HSplitContainer.Panel2
            // 
            this.HSplitContainer.Panel2.Controls.Add(this.SubsystemTablePanel);
            this.HSplitContainer.Size = new System.Drawing.Size( 853, 591 );
            this.HSplitContainer.SplitterDistance = 333;
            this.HSplitContainer.SplitterWidth = 5;
            this.HSplitContainer.TabIndex = 0;
            // 
            // VSplitContainer
            // 
            this.VSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VSplitContainer.Location = new System.Drawing.Point( 0, 0 );
            this.VSplitContainer.Margin = new System.Windows.Forms.Padding( 4 );
            this.VSplitContainer.Name = "VSplitContainer";
            this.VSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // VSplitContainer.Panel1
            // 
            this.VSplitContainer.Panel1.Controls.Add(this.NetworkDevicesLinksTablePanel);
            // 
            // VSplitContainer.Panel2
            // 
            this.VSplitContainer.Panel2.Controls.Add(this.SummaryPanel);
            this.VSplitContainer.Size = new System.Drawing.Size( 333, 591 );
            this.VSplitContainer.SplitterDistance = 418;
            this.VSplitContainer.SplitterWidth = 5;
            this.VSplitContainer.TabIndex = 0;
            // 
            // NetworkDevicesLinksTablePanel
            // 
            this.NetworkDevicesLinksTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NetworkDevicesLinksTablePanel.Location = new System.Drawing.Point( 0, 0 );
            this.NetworkDevicesLinksTablePanel.Margin = new System.Windows.Forms.Padding( 5 );
            this.NetworkDevicesLinksTablePanel.Name = "NetworkDevicesLinksTablePanel";
            this.NetworkDevicesLinksTablePanel.Size = new System.Drawing.Size( 333, 418 );
            this.NetworkDevicesLinksTablePanel.TabIndex = 0;
            // 
            // SummaryPanel
            // 
            this.SummaryPanel.AutoScroll = true;
            this.SummaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummaryPanel.Location = new System.Drawing.Point( 0, 0 );
            this.SummaryPanel.Margin = new System.Windows.Forms.Padding( 5 );
            this.SummaryPanel.Name = "SummaryPanel";
            this.SummaryPanel.Size = new System.Drawing.Size( 333, 168 );
            this.SummaryPanel.TabIndex = 0;
            // 
            // SubsystemTablePanel
            // 
            this.SubsystemTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SubsystemTablePanel.Location = new System.Drawing.Point( 0, 0 );
            this.SubsystemTablePanel.Margin = new System.Windows.Forms.Padding( 5 );
            this.SubsystemTablePanel.Name = "SubsystemTablePanel";
            this.SubsystemTablePanel.Size = new System.Drawing.Size( 515, 591 );
            this.SubsystemTablePanel.TabIndex = 0;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new System.EventHandler( this.UpdateTimer_Tick );
            // 
            // LinksQualityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HSplitContainer);
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "LinksQualityPanel";
            this.Size = new System.Drawing.Size( 853, 591 );
            this.Load += new System.EventHandler( this.LinksQualityPanel_Load );
            this.HSplitContainer.Panel1.ResumeLayout( false );
            this.HSplitContainer.Panel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.HSplitContainer ) ).EndInit();
            this.HSplitContainer.ResumeLayout( false );
            this.VSplitContainer.Panel1.ResumeLayout( false );
            this.VSplitContainer.Panel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.VSplitContainer ) ).EndInit();
            this.VSplitContainer.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.SplitContainer HSplitContainer;
        private System.Windows.Forms.SplitContainer VSplitContainer;
        internal LinksQuality.SubsystemLinksTablePanel SubsystemTablePanel;
        internal LinksQuality.LinksSummaryPanel SummaryPanel;
        private LinksQuality.NetworkDevicesLinksTablePanel NetworkDevicesLinksTablePanel;
        private System.Windows.Forms.Timer UpdateTimer;
    }
}
