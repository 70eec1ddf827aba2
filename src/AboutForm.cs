using System;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// The Help > About dialog: the program's name, version and build.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            this.uxProgramName.Text = "KLSE Real-Time Monitor";
            this.uxVersion.Text = string.Format("Version {0}      Build {1}", "0.03.4", "20070322");
        }
    }
}
