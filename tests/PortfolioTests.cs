/*
 * Drives the main form's portfolio jobs through TestHelper's reflection calls, checking the list
 * view, the private stocks dictionary and tool strip items against what each job should leave
 * behind. The constructor points the program's proxy at a free port where no server is started,
 * makes a new configuration folder and starts a form, so every test begins with an empty list.
 * Most tests first load an XML portfolio through LoadFile, then invoke private handlers such as
 * uxStocks_ColumnClick, uxStocks_MouseClick and uxStocks_KeyDown directly. Row, Codes and Data
 * read state back, so the row order on screen can be compared with the underlying StockData
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    /// <summary>
    /// The portfolio and stock list jobs: open, save, auto-save, sort, edit, remove, cost mode,
    /// columns and the queue panel.
    /// </summary>
    public class PortfolioTests : IDisposable
    {
        /// <summary>
        /// A three-stock portfolio. Row 1950 has the unreadable UnitCost "x", which must load as
        /// zero, and SortedColumn "15d" asks for a descending sort on column 15.
        /// ColumnDisplayIndices swaps the first two columns, so column 1 shows at display index 0.
        /// Automatic="False" selects manual cost mode with a cost of 5000.
        /// </summary>
        private const string Portfolio = "<?xml version=\"1.0\"?><KLSEMonitor>"
            + "<UI Bounds=\"20, 30, 900, 350\" ColumnWidths=\"60|150|56|44|56|56|44|56|58|58|36|52|56|56|67|52|72|64|77|66\" ColumnDisplayIndices=\"1|0|2|3|4|5|6|7|8|9|10|11|12|13|14|15|16|17|18|19\" SortedColumn=\"15d\" />"
            + "<Stocks><Stock Code=\"6305\" UnitCost=\"1.2\" Units=\"1000\" /><Stock Code=\"1950\" UnitCost=\"x\" Units=\"500\" /><Stock Code=\"9092\" UnitCost=\"15\" Units=\"200\" /></Stocks>"
            + "<User Cost=\"5000\" Automatic=\"False\" /></KLSEMonitor>";

        /// <summary>
        /// The per-test configuration folder. Write puts portfolio files here, and the
        /// close-and-restart test relies on the form saving to it and reading back from it.
        /// </summary>
        private readonly string folder;
        private MainForm form;
        private ListView stocks;

        public PortfolioTests()
        {
            TestHelper.UseProxy(TestHelper.FreePort());
            this.folder = TestHelper.NewConfigFolder();
            // Start is also called again after a close, so it must replace both the form and the
            // list fields.
            Start();
        }

        public void Dispose()
        {
            // Closes only the most recently started form. A test that restarts closes the earlier
            // form itself.
            this.form.Close();
        }

        private void Start()
        {
            this.form = TestHelper.Start();
            this.stocks = (ListView)TestHelper.Get(this.form, "uxStocks");
        }

        private string Write(string name, string text)
        {
            string file = Path.Combine(this.folder, name);
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Each call overwrites folio.xml in the folder. The result is LoadFile's return value,
        /// which is false when the file cannot be read as a portfolio.
        /// </summary>
        private bool Load(string text)
        {
            return (bool)TestHelper.Call(this.form, "LoadFile", Write("folio.xml", text));
        }

        /// <summary>
        /// The form's private dictionary keyed by stock code. Changing an entry here changes what
        /// the list shows on its next update.
        /// </summary>
        private Dictionary<string, StockData> Data
        {
            get { return (Dictionary<string, StockData>)TestHelper.Get(this.form, "stocks"); }
        }

        /// <summary>
        /// Returns null when no row has that code, so callers must pass a code that is present.
        /// </summary>
        private ListViewItem Row(string code)
        {
            foreach (ListViewItem item in this.stocks.Items)
            {
                if (item.Text == code)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Joins the codes in the order they are displayed, for example "6305 1950 9092".
        /// </summary>
        private string Codes()
        {
            List<string> codes = new List<string>();
            foreach (ListViewItem item in this.stocks.Items)
            {
                codes.Add(item.Text);
            }
            return string.Join(" ", codes.ToArray());
        }

        [Fact]
        public void OpenPortfolioAppliesStocksColumnsSortAndCostMode()
        {
            Assert.True(Load(Portfolio));
            // Applies the loaded sort, which is Units descending (1000, 500, 200), so the expected
            // order is 6305 1950 9092.
            TestHelper.Call(this.form, "SortListView");

            Assert.Equal(new Rectangle(20, 30, 900, 350), this.form.Bounds);
            Assert.Equal("6305 1950 9092", Codes());
            Assert.Equal(1000, this.Data["6305"].Units);
            Assert.Equal(1.2, this.Data["6305"].UnitCost);
            // An unreadable UnitCost becomes 0 without failing the load. An unreadable Units value
            // does fail the load, as the next test shows.
            Assert.Equal(0, this.Data["1950"].UnitCost);
            Assert.Equal(150, this.stocks.Columns[1].Width);
            Assert.Equal(0, this.stocks.Columns[1].DisplayIndex);
            // A trailing ▼ marks a descending sort and ▲ marks an ascending one.
            Assert.EndsWith("\u25BC", this.stocks.Columns[15].Text);
            Assert.Equal("5000", ((ToolStripItem)TestHelper.Get(this.form, "uxCost")).Text);
            Assert.False((bool)TestHelper.Get(this.form, "isAutomaticCost"));
        }

        [Fact]
        public void OpenPortfolioFailsOnFilesThatAreNotPortfolios()
        {
            // A missing file, truncated XML and a non-numeric Units value each make LoadFile
            // return false.
            Assert.False((bool)TestHelper.Call(this.form, "LoadFile", Path.Combine(this.folder, "none.xml")));
            Assert.False(Load("<KLSEMonitor><UI"));
            Assert.False(Load(Portfolio.Replace("Units=\"500\"", "Units=\"many\"")));

            // A file without Automatic or SortedColumn still loads, and the missing Automatic
            // value leaves manual cost mode.
            Assert.True(Load(Portfolio.Replace(" Automatic=\"False\"", "").Replace("SortedColumn=\"15d\"", "")));
            Assert.False((bool)TestHelper.Get(this.form, "isAutomaticCost"));
            // "False" occurs only once in the portfolio, so this replacement switches automatic
            // cost on and changes nothing else.
            Assert.True(Load(Portfolio.Replace("False", "True")));
            Assert.True((bool)TestHelper.Get(this.form, "isAutomaticCost"));
        }

        [Fact]
        public void SaveWritesTheCurrentFileAndClearsTheMark()
        {
            Assert.True(Load(Portfolio));
            string file = Path.Combine(this.folder, "saved.xml");
            // Setting currentFile makes the title show the file name without its extension.
            // UpdateTitle(true) adds the "*" that marks unsaved changes.
            TestHelper.Set(this.form, "currentFile", file);
            TestHelper.Call(this.form, "UpdateTitle", true);
            Assert.Equal("KLSE Real-Time Monitor - saved*", this.form.Text);

            TestHelper.Click(this.form, "uxSavePortfolio");

            Assert.Equal("KLSE Real-Time Monitor - saved", this.form.Text);
            // Loading the saved file again shows that the order and units survive the save.
            Assert.True((bool)TestHelper.Call(this.form, "LoadFile", file));
            Assert.Equal("6305 1950 9092", Codes());
            Assert.Equal(200, this.Data["9092"].Units);
        }

        [Fact]
        public void ClosingSavesAndTheNextStartRestores()
        {
            Assert.True(Load(Portfolio));
            // Bounds, a column width and a new sort are all changed after loading, so the restored
            // values can only come from what the close saved.
            this.form.Bounds = new Rectangle(40, 50, 800, 300);
            this.stocks.Columns[3].Width = 99;
            TestHelper.Call(this.form, "uxStocks_ColumnClick", this.stocks, new ColumnClickEventArgs(4));
            // Closing saves to the configuration folder, and Start builds a new form that reads it
            // back. Dispose later closes that new form.
            this.form.Close();

            Start();

            Assert.Equal(new Rectangle(40, 50, 800, 300), this.form.Bounds);
            Assert.Equal(99, this.stocks.Columns[3].Width);
            // The swapped display order from the loaded portfolio is also kept, even though the
            // test did not change it.
            Assert.Equal(0, this.stocks.Columns[1].DisplayIndex);
            Assert.Equal(4, ((StocksSorter)TestHelper.Get(this.form, "stocksSorter")).Column);
            // The first click on a column sorts it ascending.
            Assert.EndsWith("\u25B2", this.stocks.Columns[4].Text);
            Assert.Equal(3, this.stocks.Items.Count);
            Assert.Equal(200, this.Data["9092"].Units);
            Assert.Equal(1.2, this.Data["6305"].UnitCost);
            Assert.False((bool)TestHelper.Get(this.form, "isAutomaticCost"));
        }

        [Fact]
        public void ClickingAHeaderSortsAndClickingAgainReverses()
        {
            Assert.True(Load(Portfolio));

            // Column 14 is Unit Cost, with values 0 for 1950, 1.2 for 6305 and 15 for 9092, giving
            // 1950 6305 9092. Only the sorted column carries an arrow, so Units loses the arrow
            // from the loaded sort.
            TestHelper.Call(this.form, "uxStocks_ColumnClick", this.stocks, new ColumnClickEventArgs(14));
            Assert.Equal("1950 6305 9092", Codes());
            Assert.Equal("Unit Cost \u25B2", this.stocks.Columns[14].Text);
            Assert.Equal("Units", this.stocks.Columns[15].Text);

            // A second click on the same column reverses the direction.
            TestHelper.Call(this.form, "uxStocks_ColumnClick", this.stocks, new ColumnClickEventArgs(14));
            Assert.Equal("9092 6305 1950", Codes());
            Assert.Equal("Unit Cost \u25BC", this.stocks.Columns[14].Text);
            // Rows are shaded in two alternating colours, and the shading follows the new order
            // after sorting.
            Assert.Equal(Color.FromArgb(250, 250, 255), this.stocks.Items[0].SubItems[5].BackColor);
            Assert.Equal(Color.FromArgb(230, 228, 250), this.stocks.Items[1].SubItems[5].BackColor);
        }

        /// <summary>
        /// Clicks the centre of a cell so the form opens uxEditBox over it, types the text and
        /// commits it with Enter. The box must close even when the text is rejected.
        /// </summary>
        private void Edit(ListViewItem row, int column, string text)
        {
            Rectangle cell = row.SubItems[column].Bounds;
            TestHelper.Call(this.form, "uxStocks_MouseClick", this.stocks, new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            TextBox box = (TextBox)TestHelper.Get(this.form, "uxEditBox");
            Assert.True(box.Visible);
            box.Text = text;
            TestHelper.Call(this.form, "uxEditBox_KeyPress", box, new KeyPressEventArgs('\r'));
            Assert.False(box.Visible);
        }

        [Fact]
        public void EditingACellUpdatesCostAndValue()
        {
            Assert.True(Load(Portfolio));
            // Fills the cells first, so that their text and bounds exist before Edit clicks them.
            TestHelper.Call(this.form, "UpdateListView");
            ListViewItem row = Row("1950");
            StockData data = this.Data["1950"];
            // With no trade yet, the reference price 0.5 prices the value. A unit cost of 0.25
            // then gives 500 × 0.25 = 125.00 cost, and 2000 units give cost 500.00 and value 2000
            // × 0.5 = 1000.00.
            data.Ref = 0.5;

            Edit(row, 14, "0.25");
            Assert.Equal("0.250", row.SubItems[14].Text);
            Assert.Equal("125.00", row.SubItems[16].Text);

            Edit(row, 15, "2000");
            Assert.Equal(2000, data.Units);
            Assert.Equal("500.00", row.SubItems[16].Text);
            Assert.Equal("1000.00", row.SubItems[17].Text);

            // Editing the total cost works backwards to the unit cost: 3000 / 2000 = 1.5.
            Edit(row, 16, "3000");
            Assert.Equal(1.5, data.UnitCost);
            Assert.Equal("1.500", row.SubItems[14].Text);

            // Non-numeric text leaves Units and UnitCost unchanged.
            Edit(row, 15, "lots");
            Edit(row, 14, "cheap");
            Assert.Equal(2000, data.Units);
            Assert.Equal(1.5, data.UnitCost);

            // "-" as a cost, or an empty unit cost, clears the cost to 0, and the cleared cells
            // show "-".
            Edit(row, 16, "-");
            Assert.Equal(0, data.UnitCost);
            Assert.Equal("-", row.SubItems[14].Text);
            Edit(row, 14, "1");
            Edit(row, 14, "");
            Assert.Equal(0, data.UnitCost);
            Assert.Equal("-", row.SubItems[16].Text);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRows()
        {
            Assert.True(Load(Portfolio));
            // Selects two of the three rows, so Delete must remove every selected row from both
            // the list and the dictionary, and later saves must leave them out.
            Row("6305").Selected = true;
            Row("9092").Selected = true;

            TestHelper.Call(this.form, "uxStocks_KeyDown", this.stocks, new KeyEventArgs(Keys.Delete));

            Assert.Equal("1950", Codes());
            Assert.Equal(new[] { "1950" }, new List<string>(this.Data.Keys).ToArray());
            string file = Path.Combine(this.folder, "left.xml");
            Assert.True((bool)TestHelper.Call(this.form, "SaveFile", file));
            Assert.DoesNotContain("6305", File.ReadAllText(file));
        }

        [Fact]
        public void CostModePicksTheCostThatProfitUses()
        {
            Assert.True(Load(Portfolio));
            // Last 20 × 200 units gives a value of 4000. The other rows have no price set here, so
            // they add nothing to the value.
            this.Data["9092"].Last = 20;
            ToolStripItem cost = (ToolStripItem)TestHelper.Get(this.form, "uxCost");
            ToolStripItem automatic = (ToolStripItem)TestHelper.Get(this.form, "uxAutomaticCostTextBox");
            ToolStripItem profit = (ToolStripItem)TestHelper.Get(this.form, "uxProfit");

            // Automatic mode hides the typed cost and sums unit cost × units: 1000 × 1.2 + 500 × 0
            // + 200 × 15 = 4200, so the profit is 4000 − 4200.
            TestHelper.Click(this.form, "uxAutomaticCost");
            TestHelper.Call(this.form, "UpdateListView");
            Assert.False(cost.Visible);
            Assert.Equal("4200.00", automatic.Text);
            Assert.Equal((4000 - 4200).ToString("N2"), profit.Text);

            // In manual mode the typed cost of 3500 is used, and the automatic box is hidden.
            TestHelper.Click(this.form, "uxManualCost");
            cost.Text = "3500";
            TestHelper.Call(this.form, "UpdateListView");
            Assert.True(cost.Visible);
            Assert.False(automatic.Visible);
            Assert.Equal((4000 - 3500).ToString("N2"), profit.Text);
        }

        [Fact]
        public void ResetAndAutoResizeColumns()
        {
            Assert.True(Load(Portfolio));

            // Reset puts back the default widths and order, undoing the loaded width of 150 and
            // the swapped display index.
            TestHelper.Click(this.form, "uxResetColumns");
            Assert.Equal(68, this.stocks.Columns[1].Width);
            Assert.Equal(1, this.stocks.Columns[1].DisplayIndex);
            Assert.Equal(66, this.stocks.Columns[19].Width);

            TestHelper.Click(this.form, "uxAutoResizeColumns");
            Assert.NotEqual(71, this.stocks.Columns[0].Width);
        }

        [Fact]
        public void QueueLabelsStandUnderTheirHeadings()
        {
            // Column i of the table holds its heading in row 0, its price label in row 1 and its
            // quantity label in row 2. Buys run from 3rd to 1st and sells from 1st to 3rd, so the
            // best prices meet in the middle.
            TableLayoutPanel table = (TableLayoutPanel)TestHelper.Get(this.form, "uxBuySellQueuesTable");
            Label[] prices = (Label[])TestHelper.Get(this.form, "queuePriceLabels");
            Label[] quantities = (Label[])TestHelper.Get(this.form, "queueQuantityLabels");
            string[] headings = { "3rd Buy", "2nd Buy", "1st Buy", "1st Sell", "2nd Sell", "3rd Sell" };

            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(headings[i], ((Label)table.GetControlFromPosition(i, 0)).Text);
                Assert.Same(prices[i], table.GetControlFromPosition(i, 1));
                Assert.Same(quantities[i], table.GetControlFromPosition(i, 2));
            }
        }
    }
}
