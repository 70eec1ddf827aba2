namespace Monitor
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxProgramName = new System.Windows.Forms.Label();
            this.uxVersion = new System.Windows.Forms.Label();
            this.uxOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // uxProgramName
            // 
            this.uxProgramName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.uxProgramName.Location = new System.Drawing.Point(12, 12);
            this.uxProgramName.Name = "uxProgramName";
            this.uxProgramName.Size = new System.Drawing.Size(300, 20);
            this.uxProgramName.TabIndex = 0;
            // 
            // uxVersion
            // 
            this.uxVersion.Location = new System.Drawing.Point(12, 36);
            this.uxVersion.Name = "uxVersion";
            this.uxVersion.Size = new System.Drawing.Size(300, 20);
            this.uxVersion.TabIndex = 1;
            // 
            // uxOK
            // 
            this.uxOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uxOK.Location = new System.Drawing.Point(237, 66);
            this.uxOK.Name = "uxOK";
            this.uxOK.Size = new System.Drawing.Size(75, 23);
            this.uxOK.TabIndex = 2;
            this.uxOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.uxOK;
            this.CancelButton = this.uxOK;
            this.ClientSize = new System.Drawing.Size(324, 101);
            this.Controls.Add(this.uxProgramName);
            this.Controls.Add(this.uxVersion);
            this.Controls.Add(this.uxOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About KLSE Real-Time Monitor";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label uxProgramName;
        private System.Windows.Forms.Label uxVersion;
        private System.Windows.Forms.Button uxOK;
    }
}
