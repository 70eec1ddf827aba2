/*
 * Checks Utilities' hot key conversions in both directions, the form's global settings save and
 * load called by reflection, and StocksSorter. StocksSorter compares ListViewItems by looking up
 * each item's text in a StockData dictionary. Only the settings test starts forms, and it closes
 * them itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    /// <summary>
    /// The rules that the start and options jobs rest on: hot key text and codes, the global
    /// settings file, and the stock list's order.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void HotKeyTextParsesBackToTheSameKeys()
        {
            // WindowsModifierKey is combined like a Keys flag alongside the standard modifiers.
            Keys all = Keys.Shift | Keys.Control | Keys.Alt | Utilities.WindowsModifierKey | Keys.K;

            // The text always lists modifiers in the order SHIFT, CTRL, ALT, WINDOWS, followed by
            // the key.
            Assert.Equal("SHIFT+CTRL+ALT+WINDOWS+K", Utilities.MakeHotKeyString(all));
            Assert.Equal(all, Utilities.ParseHotKey("SHIFT+CTRL+ALT+WINDOWS+K"));
            // Parts match whatever their case, and unknown parts are dropped.
            Assert.Equal(Keys.Control | Keys.Q, Utilities.ParseHotKey("ctrl+Meta+q"));
        }

        [Fact]
        public void NativeCodesSplitModifiersFromTheKey()
        {
            // Each modifier maps to its own native bit, and a plain key gives 0. The virtual key
            // code drops the modifiers, leaving 0x41 for A.
            Assert.Equal(0x0001 | 0x0002 | 0x0004 | 0x0008, Utilities.GetNativeModifier(Keys.Shift | Keys.Control | Keys.Alt | Utilities.WindowsModifierKey | Keys.K));
            Assert.Equal(0, Utilities.GetNativeModifier(Keys.K));
            Assert.Equal(0x41, Utilities.GetNativeVirtualKeyCode(Keys.Control | Keys.A));
        }

        [Fact]
        public void GlobalSettingsRoundTripAndABadFileKeepsTheDefaults()
        {
            string folder = TestHelper.NewConfigFolder();
            MainForm form = TestHelper.Start();
            string file = Path.Combine(folder, "settings.xml");
            // Values are set on one form and saved, then loaded into a second form, so the check
            // does not depend on the first form's state.
            TestHelper.Set(form, "refreshRateInMilliseconds", 1500);
            TestHelper.Set(form, "hotKey", Keys.Shift | Keys.M);
            Assert.True((bool)TestHelper.Call(form, "SaveGlobalSettings", file));
            form.Close();

            MainForm other = TestHelper.Start();
            Assert.True((bool)TestHelper.Call(other, "LoadGlobalSettings", file));
            Assert.Equal(1500, TestHelper.Get(other, "refreshRateInMilliseconds"));
            Assert.Equal(Keys.Shift | Keys.M, TestHelper.Get(other, "hotKey"));

            // A non-numeric rate makes the load return false. The missing-file load then fails
            // too, and the earlier 1500 is kept throughout.
            File.WriteAllText(file, "<KLSEMonitorGlobal><UI RefreshRateInMilliseconds='x' /></KLSEMonitorGlobal>");
            Assert.False((bool)TestHelper.Call(other, "LoadGlobalSettings", file));
            Assert.False((bool)TestHelper.Call(other, "LoadGlobalSettings", Path.Combine(folder, "none.xml")));
            Assert.Equal(1500, TestHelper.Get(other, "refreshRateInMilliseconds"));
            other.Close();
        }

        [Fact]
        public void SorterOrdersTextAndNumberColumnsBothWays()
        {
            Dictionary<string, StockData> stocks = new Dictionary<string, StockData>();
            stocks["5347"] = new StockData { Code = "5347", Name = "beta", Last = 2.5, Units = 100, UnitCost = 3.0 };
            stocks["1023"] = new StockData { Code = "1023", Name = "Gamma", Last = 10.0, Units = 100, UnitCost = 1.0 };
            stocks["4707"] = new StockData { Code = "4707", Name = "Alpha", Last = 0, Ref = 4.0, Units = 100 };
            // A new sorter starts on column 0, ascending.
            StocksSorter sorter = new StocksSorter(stocks);
            Assert.Equal(0, sorter.Column);
            Assert.True(sorter.Ascending);

            Assert.Equal("1023 4707 5347", Order(sorter, stocks));
            sorter.Ascending = false;
            Assert.Equal("5347 4707 1023", Order(sorter, stocks));

            // Names compare without regard to case: Alpha, beta, Gamma. An ordinal comparison
            // would put Gamma before beta.
            sorter.Column = 1;
            sorter.Ascending = true;
            Assert.Equal("4707 5347 1023", Order(sorter, stocks));

            // Value uses the reference price before the first trade: 250, 1000 and 400.
            sorter.Column = 17;
            Assert.Equal("5347 4707 1023", Order(sorter, stocks));
            // Profit: -50, 900, and none for the row without a cost.
            sorter.Column = 18;
            sorter.Ascending = false;
            // In descending order the row without a profit falls between 900 and −50.
            Assert.Equal("1023 4707 5347", Order(sorter, stocks));
        }

        /// <summary>
        /// Each item carries only its code. The sorter reads every other value from the dictionary.
        /// </summary>
        private static string Order(StocksSorter sorter, Dictionary<string, StockData> stocks)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (string code in stocks.Keys)
            {
                items.Add(new ListViewItem(code));
            }
            items.Sort(sorter.Compare);
            return string.Join(" ", items.ConvertAll(i => i.Text).ToArray());
        }
    }
}
