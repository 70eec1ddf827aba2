using System;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// The Tools > Options dialog: the refresh rate and the hot key that shows or hides the main
    /// window. On OK it moves the hot key registration of HotKeyWindow to the new key.
    /// </summary>
    public partial class OptionsForm : Form
    {
        private IWin32Window hotKeyWindow;

        public OptionsForm()
        {
            InitializeComponent();
        }

        public int RefreshRateInMilliseconds
        {
            get
            {
                return (int)this.uxRefreshRate.Value;
            }

            set
            {
                this.uxRefreshRate.Value = value;
            }
        }

        public IWin32Window HotKeyWindow
        {
            get
            {
                return this.hotKeyWindow;
            }

            set
            {
                this.hotKeyWindow = value;
            }
        }

        /// <summary>
        /// The hot key is edited as the text that Utilities.MakeHotKeyString writes, for example
        /// "WINDOWS+K".
        /// </summary>
        public Keys HotKey
        {
            get
            {
                return Utilities.ParseHotKey(this.uxHotKey.Text);
            }

            set
            {
                this.uxHotKey.Text = Utilities.MakeHotKeyString(value);
            }
        }

        public bool UseHotKey
        {
            get
            {
                return this.uxUseHotKey.Checked;
            }

            set
            {
                this.uxUseHotKey.Checked = value;
            }
        }

        private void uxOK_Click(object sender, EventArgs e)
        {
            Utilities.UnregisterHotKey(this.hotKeyWindow);

            // The dialog stays open when the new hot key can't be registered, for example when
            // another window holds it.
            if (this.UseHotKey && !Utilities.RegisterHotKey(this.hotKeyWindow, this.HotKey))
            {
                MessageBox.Show(this, string.Format("The hot key {0} could not be registered.", this.uxHotKey.Text), "Options", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
