namespace GalraDor.WirelEx_Fire.Pages.Debug
{
    partial class TraceDataPanel
    {
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the resources in use
        /// </summary>
        /// <param name="disposing">True if managed resources must be released</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control layout
        /// </summary>
        private void InitializeComponent()
        {
            this.TraceTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TraceTextBox
            // 
            this.TraceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TraceTextBox.Location = new System.Drawing.Point(0, 0);
            this.TraceTextBox.Multiline = true;
            this.TraceTextBox.Name = "TraceTextBox";
            this.TraceTextBox.ReadOnly = true;
            this.TraceTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TraceTextBox.Size = new System.Drawing.Size(800, 600);
            this.TraceTextBox.TabIndex = 0;
            // 
            // TraceDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TraceTextBox);
            this.Name = "TraceDataPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TraceTextBox;
    }
}
