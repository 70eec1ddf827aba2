/*
 * Each test makes its own configuration folder and starts and closes its own form, since the class
 * has no Dispose. The dialog tests register a handler with TestHelper.OnDialog before clicking the
 * menu item, and the handler reads or sets the dialog's fields and then closes it with a button.
 * The options test also checks hot key registration through NativeMethods and sends the form the
 * hot key message by hand.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    /// <summary>
    /// The start, the About and Options dialogs, and the exit.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTheWindowAndMarksAnUnreachableServerRed()
        {
            TestHelper.NewConfigFolder();
            // The proxy points at a free port where no server is started, so the server item must
            // turn red within 10 seconds.
            TestHelper.UseProxy(TestHelper.FreePort());
            MainForm form = TestHelper.Start();

            Assert.Equal(20, ((ListView)TestHelper.Get(form, "uxStocks")).Columns.Count);
            Assert.Equal(4, ((MenuStrip)TestHelper.Get(form, "menuStrip1")).Items.Count);
            Assert.Equal("KLSE Real-Time Monitor Version 0.03.4      Build 20070322", ((ToolStripItem)TestHelper.Get(form, "uxProgramInfo")).Text);
            Assert.Equal(80, ((ToolStripItem)TestHelper.Get(form, "uxStockName")).Width);
            Assert.Equal(120, ((ToolStripItem)TestHelper.Get(form, "uxAutomaticCostTextBox")).Width);
            ToolStripItem servers = (ToolStripItem)TestHelper.Get(form, "uxServers");
            Assert.True(TestHelper.Pump(10000, () => servers.ForeColor == Color.Red));

            // With no server, adding all stocks adds nothing and restores the default cursor.
            TestHelper.Click(form, "uxAddAllStocks");
            Assert.Equal(0, ((ListView)TestHelper.Get(form, "uxStocks")).Items.Count);
            Assert.Equal(Cursors.Default, form.Cursor);

            form.Close();
        }

        [Fact]
        public void AboutShowsTheVersionAndClosesWithOK()
        {
            TestHelper.NewConfigFolder();
            MainForm form = TestHelper.Start();
            string text = null;
            AboutForm about = null;
            // The handler has to be registered before the click that shows the dialog. It records
            // the dialog and its text, then presses OK.
            TestHelper.OnDialog<AboutForm>(delegate(AboutForm f)
            {
                about = f;
                text = ((Label)TestHelper.Get(f, "uxProgramName")).Text + " " + ((Label)TestHelper.Get(f, "uxVersion")).Text;
                TestHelper.Click(f, "uxOK");
            });

            TestHelper.Click(form, "uxAbout");

            Assert.Equal("KLSE Real-Time Monitor Version 0.03.4      Build 20070322", text);
            Assert.Equal(DialogResult.OK, about.DialogResult);
            form.Close();
        }

        [Fact]
        public void OptionsComeBackOnOKOnlyAndRegisterTheHotKey()
        {
            string folder = TestHelper.NewConfigFolder();
            MainForm form = TestHelper.Start();

            // Cancel discards the 5000, so the form keeps its starting rate of 1000.
            TestHelper.OnDialog<OptionsForm>(delegate(OptionsForm f)
            {
                f.RefreshRateInMilliseconds = 5000;
                TestHelper.Click(f, "uxCancel");
            });
            TestHelper.Click(form, "uxOptions");
            Assert.Equal(1000, TestHelper.Get(form, "refreshRateInMilliseconds"));

            TestHelper.OnDialog<OptionsForm>(delegate(OptionsForm f)
            {
                // A new configuration starts with WINDOWS+K as the hot key.
                Assert.Equal("WINDOWS+K", ((TextBox)TestHelper.Get(f, "uxHotKey")).Text);
                f.RefreshRateInMilliseconds = 2500;
                ((TextBox)TestHelper.Get(f, "uxHotKey")).Text = "CTRL+ALT+Q";
                f.UseHotKey = true;
                // OK applies the new rate, the hot key parsed from the text and the flag that
                // turns the hot key on.
                TestHelper.Click(f, "uxOK");
            });
            TestHelper.Click(form, "uxOptions");

            Assert.Equal(2500, TestHelper.Get(form, "refreshRateInMilliseconds"));
            Assert.Equal(Keys.Control | Keys.Alt | Keys.Q, TestHelper.Get(form, "hotKey"));
            Assert.Equal(true, TestHelper.Get(form, "useHotKey"));
            // The stand-in refuses a key combination that a window already holds.
            Assert.False(NativeMethods.RegisterHotKey(new IntPtr(1), 1, 0x0003, (int)Keys.Q));

            // 0x0312 is the Windows hot key message. Each one received toggles whether the form is
            // visible.
            Message message = Message.Create(form.Handle, 0x0312, IntPtr.Zero, IntPtr.Zero);
            TestHelper.Call(form, "WndProc", message);
            Assert.False(form.Visible);
            TestHelper.Call(form, "WndProc", message);
            Assert.True(form.Visible);

            form.Close();
            // Registration succeeds again once the form has closed, showing that the close
            // released the key. It is unregistered at once so the restarted form can take it.
            Assert.True(NativeMethods.RegisterHotKey(new IntPtr(1), 1, 0x0003, (int)Keys.Q));
            Assert.True(NativeMethods.UnregisterHotKey(new IntPtr(1), 1));

            // The restarted form reads back all three options from the same folder.
            MainForm restarted = TestHelper.Start();
            Assert.Equal(2500, TestHelper.Get(restarted, "refreshRateInMilliseconds"));
            Assert.Equal(Keys.Control | Keys.Alt | Keys.Q, TestHelper.Get(restarted, "hotKey"));
            Assert.Equal(true, TestHelper.Get(restarted, "useHotKey"));
            restarted.Close();
        }

        [Fact]
        public void ExitWritesBothSettingsFiles()
        {
            string folder = TestHelper.NewConfigFolder();
            MainForm form = TestHelper.Start();

            // Exit disposes the form and writes both config.xml and global.xml to the folder.
            TestHelper.Click(form, "uxExit");

            Assert.True(form.IsDisposed);
            Assert.True(File.Exists(Path.Combine(folder, "config.xml")));
            Assert.True(File.Exists(Path.Combine(folder, "global.xml")));
        }
    }
}
