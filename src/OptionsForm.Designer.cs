namespace Monitor
{
    partial class OptionsForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.uxRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.uxHotKey = new System.Windows.Forms.TextBox();
            this.uxUseHotKey = new System.Windows.Forms.CheckBox();
            this.uxOK = new System.Windows.Forms.Button();
            this.uxCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uxRefreshRate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Refresh rate (ms):";
            // 
            // uxRefreshRate
            // 
            this.uxRefreshRate.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.uxRefreshRate.Location = new System.Drawing.Point(170, 12);
            this.uxRefreshRate.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
            this.uxRefreshRate.Name = "uxRefreshRate";
            this.uxRefreshRate.Size = new System.Drawing.Size(120, 20);
            this.uxRefreshRate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hot key:";
            // 
            // uxHotKey
            // 
            this.uxHotKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uxHotKey.Location = new System.Drawing.Point(170, 40);
            this.uxHotKey.Name = "uxHotKey";
            this.uxHotKey.Size = new System.Drawing.Size(120, 20);
            this.uxHotKey.TabIndex = 3;
            // 
            // uxUseHotKey
            // 
            this.uxUseHotKey.Location = new System.Drawing.Point(12, 68);
            this.uxUseHotKey.Name = "uxUseHotKey";
            this.uxUseHotKey.Size = new System.Drawing.Size(278, 20);
            this.uxUseHotKey.TabIndex = 4;
            this.uxUseHotKey.Text = "Use the hot key to show and hide the window";
            // 
            // uxOK
            // 
            this.uxOK.Location = new System.Drawing.Point(134, 100);
            this.uxOK.Name = "uxOK";
            this.uxOK.Size = new System.Drawing.Size(75, 23);
            this.uxOK.TabIndex = 5;
            this.uxOK.Text = "OK";
            this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
            // 
            // uxCancel
            // 
            this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancel.Location = new System.Drawing.Point(215, 100);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new System.Drawing.Size(75, 23);
            this.uxCancel.TabIndex = 6;
            this.uxCancel.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.uxOK;
            this.CancelButton = this.uxCancel;
            this.ClientSize = new System.Drawing.Size(302, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxRefreshRate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uxHotKey);
            this.Controls.Add(this.uxUseHotKey);
            this.Controls.Add(this.uxOK);
            this.Controls.Add(this.uxCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.uxRefreshRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown uxRefreshRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox uxHotKey;
        private System.Windows.Forms.CheckBox uxUseHotKey;
        private System.Windows.Forms.Button uxOK;
        private System.Windows.Forms.Button uxCancel;
    }
}
