/*
 * Runs a local QuoteServer on a free port and makes it the program's proxy, so the form's
 * background refresh gets its quotes, currencies and indices from that server. The constructor
 * starts the server before the form, and Dispose closes the form before stopping the server. Tests
 * add codes through the uxStockName key handler, then use TestHelper.Pump to run the message loop
 * until a condition holds or the timeout passes. They then check list cells and status items. Some
 * tests call private parsing members directly with hand-made input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using QuoteServer;
using Xunit;

namespace Monitor.Tests
{
    /// <summary>
    /// The jobs that read the quote, currency and index servers, through the stand-in as the
    /// program's proxy.
    /// </summary>
    public class QuoteTests : IDisposable
    {
        private readonly Server server;
        private readonly MainForm form;
        private readonly ListView stocks;

        public QuoteTests()
        {
            int port = TestHelper.FreePort();
            this.server = new Server(port);
            this.server.Start();
            TestHelper.UseProxy(port);
            TestHelper.NewConfigFolder();
            this.form = TestHelper.Start();
            this.stocks = (ListView)TestHelper.Get(this.form, "uxStocks");
        }

        public void Dispose()
        {
            this.form.Close();
            this.server.Stop();
        }

        /// <summary>
        /// Tool strip items are not Controls, so each kind is read through its own Text property.
        /// </summary>
        private string Text(string name)
        {
            object control = TestHelper.Get(this.form, name);
            return control is ToolStripItem ? ((ToolStripItem)control).Text : ((Control)control).Text;
        }

        private void TypeStock(string code)
        {
            ((ToolStripTextBox)TestHelper.Get(this.form, "uxStockName")).Text = code;
            // Enter in the code box is what adds the stock.
            TestHelper.Call(this.form, "uxStockName_KeyPress", this.form, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void AddStockAddsAKnownCodeOnly()
        {
            // Setting a current file lets the title show the "folio*" mark once a change happens.
            // An unknown code and empty text add nothing and leave the title unmarked.
            TestHelper.Set(this.form, "currentFile", "/tmp/folio.xml");

            TypeStock("0000");
            TypeStock("");
            Assert.Equal(0, this.stocks.Items.Count);
            Assert.Equal("KLSE Real-Time Monitor", this.form.Text);

            TypeStock("6305");
            Assert.Equal("6305", this.stocks.Items[0].Text);
            Assert.Equal("KLSE Real-Time Monitor - folio*", this.form.Text);
            // The name arrives only after a refresh, so the test pumps for up to 5 seconds.
            Assert.True(TestHelper.Pump(5000, () => this.stocks.Items[0].SubItems[1].Text == "EMAS TECHNOLOGIES"));
        }

        [Fact]
        public void LiveQuotesFillEveryCellAndTheTotals()
        {
            TypeStock("6305");
            TypeStock("1950");
            Dictionary<string, StockData> data = (Dictionary<string, StockData>)TestHelper.Get(this.form, "stocks");
            // 1000 units at 1.1 give a cost of 1100, so the profit for 6305 is its value minus
            // 1100. Stock 1950 has no cost, so its profit shows "-".
            data["6305"].Units = 1000;
            data["6305"].UnitCost = 1.1;
            ToolStripItem servers = (ToolStripItem)TestHelper.Get(this.form, "uxServers");

            // Rows sort by code, so 1950 comes first.
            ListViewItem row = this.stocks.Items[1];
            // A filled profit cell and a green server item together show that a refresh has
            // completed.
            Assert.True(TestHelper.Pump(5000, () => row.SubItems[18].Text != "" && servers.ForeColor == Color.ForestGreen));

            for (int i = 2; i <= 17; i++)
            {
                Assert.NotEqual("", row.SubItems[i].Text);
            }
            double value = double.Parse(row.SubItems[17].Text);
            // The value is units × the column 7 price, compared to two decimal places.
            Assert.Equal(1000 * double.Parse(row.SubItems[7].Text), value, 2);
            Assert.Equal((value - 1100).ToString("0.00"), row.SubItems[18].Text);
            Assert.Equal("-", this.stocks.Items[0].SubItems[18].Text);
            Assert.Equal(value.ToString("N2"), Text("uxValue"));
            // The automatic cost is the sum of the costs, and only 6305 has one, so it is 1100.
            Assert.Equal("1100.00", Text("uxAutomaticCostTextBox"));
            Assert.Equal((value - 1100).ToString("N2"), Text("uxProfit"));
        }

        [Fact]
        public void QueuePanelShowsTheSelectedStocksBestPrices()
        {
            TypeStock("1950");
            this.stocks.Items[0].Selected = true;
            ListViewItem row = this.stocks.Items[0];

            // The queue panel follows the selected row. Its best buy and sell prices must match
            // row columns 4 and 5, and its best buy quantity must match column 3.
            Assert.True(TestHelper.Pump(5000, () => Text("uxBuy1") == row.SubItems[4].Text && Text("uxSell1") == row.SubItems[5].Text && Text("uxBuy1Quantity") == row.SubItems[3].Text));

            string[] prices = { "uxBuy3", "uxBuy2", "uxBuy1", "uxSell1", "uxSell2", "uxSell3" };
            // Prices must rise strictly from left to right across the six labels.
            for (int i = 1; i < prices.Length; i++)
            {
                Assert.True(double.Parse(Text(prices[i - 1])) < double.Parse(Text(prices[i])));
            }
        }

        [Fact]
        public void MarketBarShowsTheSummary()
        {
            Assert.True(TestHelper.Pump(5000, () => Text("uxTime") != "00:00:00"));

            // Advances, declines and unchanged stocks total 95, which is also the number of stocks
            // that AddAllStocks adds.
            Assert.Equal(95, int.Parse(Text("uxUp")) + int.Parse(Text("uxDown")) + int.Parse(Text("uxUnchanged")));
            Assert.Matches(@"^\d+\.\d\d \([+-]?\d+\.\d\d\)$", Text("uxKLCI"));
            Assert.Matches(@"^\d+\.\d\d \([+-]?\d+\.\d\d\)$", Text("ux2ndBoard"));
            Assert.True(long.Parse(Text("uxKLSEVolume").Replace(",", "")) > 0);
        }

        [Fact]
        public void CurrenciesShowTheRates()
        {
            Assert.True(TestHelper.Pump(5000, () => Text("uxJpyMyr") != "Getting Data..."));

            Assert.InRange(double.Parse(Text("uxUsdMyr")), 3.0, 4.6);
            Assert.InRange(double.Parse(Text("uxJpyMyr")), 0.02, 0.05);
        }

        [Fact]
        public void IndicesAlternateBetweenPointsAndPercent()
        {
            Assert.True(TestHelper.Pump(5000, () => Text("uxShanghaiCi") != "Getting Data..."));
            Assert.Matches(@"^\d{1,2},\d{3}\.\d\d \([+-]?\d+\.\d\d\)$", Text("uxDowJones"));
            Assert.Matches(@"^\d,\d{3}\.\d{3} \([+-]?\d+\.\d{3}\)$", Text("uxShanghaiCi"));

            // The indices switch between points and percent on a timer, so the test pumps for up
            // to 7 seconds until the percent form appears.
            Assert.True(TestHelper.Pump(7000, () => Text("uxDowJones").EndsWith("%)")));
            Assert.Matches(@"^\d,\d{3}\.\d\d \([+-]?\d+\.\d\d%\)$", Text("uxSp500"));
        }

        [Fact]
        public void AddAllStocksPagesThroughTheWholeMarket()
        {
            // The count is checked without pumping, so every page has already been added by the
            // time the click returns.
            TestHelper.Click(this.form, "uxAddAllStocks");

            Assert.Equal(95, this.stocks.Items.Count);
        }

        [Fact]
        public void ServerPickerMovesTheNextPassAndAStoppedServerTurnsRed()
        {
            ToolStripDropDownButton servers = (ToolStripDropDownButton)TestHelper.Get(this.form, "uxServers");
            int index = (int)TestHelper.Get(this.form, "serverIndex");
            // The quote host name carries serverIndex + 1 as two digits, so the server's last host
            // shows which server was used.
            Assert.True(TestHelper.Pump(5000, () => this.server.LastQuoteHost == string.Format("n2ntbfd{0:00}.itradecimb.com", index + 1)));

            // Picks a different server out of 11. For example, index 8 gives (8 + 5) % 11 = 2, and
            // the button then reads "   Server 3".
            int other = (index + 5) % 11;
            servers.DropDownItems[other].PerformClick();

            Assert.Equal("   Server " + (other + 1), servers.Text);
            Assert.True(TestHelper.Pump(5000, () => this.server.LastQuoteHost == string.Format("n2ntbfd{0:00}.itradecimb.com", other + 1) && servers.ForeColor == Color.ForestGreen));

            // Once the server stops, the next failed refresh turns the item red.
            this.server.Stop();
            Assert.True(TestHelper.Pump(5000, () => servers.ForeColor == Color.Red));
        }

        [Fact]
        public void UpdateStocksWaitsForTheLockAndStopsAtACodeRemovedSinceTheSnapshot()
        {
            TypeStock("6305");
            Dictionary<string, StockData> data = (Dictionary<string, StockData>)TestHelper.Get(this.form, "stocks");
            Exception error = null;
            // Updates codes 6305 and 1950 from position 0 with a count of 2. Only 6305 was added,
            // so 6305 is filled first and the lookup of 1950 then throws KeyNotFoundException.
            Thread worker = new Thread(() => error = Record.Exception(() => TestHelper.Call(this.form, "UpdateStocks", new string[] { "6305", "1950" }, 0, 2)));
            // UpdateStocks locks the form too. While this lock is held, the worker cannot finish
            // within 1 second and Name stays null.
            lock (this.form)
            {
                data["6305"].Name = null;
                worker.Start();
                Assert.False(worker.Join(1000));
                Assert.Null(data["6305"].Name);
            }
            worker.Join();
            Assert.IsType<KeyNotFoundException>(error);
            Assert.Equal("EMAS TECHNOLOGIES", data["6305"].Name);
            Assert.Equal(6, data["6305"].QueuePrices.Length);
        }

        [Fact]
        public void IndexPagesAndTheCurrencyPatternParse()
        {
            string html = new WebClient().DownloadString("http://www.bloomberg.com/markets/stocks/wei.html");
            // ProcessHtml returns rows separated by '~' and cells separated by '|'. The third
            // row's first cell names the index.
            string[] rows = ((string)TestHelper.Call(this.form, "ProcessHtml", html)).Split('~');
            string[] cells = rows[2].Split('|');
            Assert.Equal("S&amp;P 500 Index", cells[0].Trim());

            // Reads from position 1 onwards as index, change and percent, trimming spaces and
            // dropping the thousands separator and the % sign.
            IndexData index = (IndexData)TestHelper.Call(this.form, "GetIndexData", new string[] { "x", " 12,345.67", "+1.25 ", "-0.50%" }, 1);
            Assert.Equal(12345.67, index.Index);
            Assert.Equal(1.25, index.Change);
            Assert.Equal(-0.5, index.ChangePercent);

            Regex currency = (Regex)TestHelper.Get(this.form, "currencyRegex");
            // Group 1 holds the rate. A rate without decimal places does not match.
            Assert.Equal("3.7543", currency.Match("<p>1.00 USD = 3.7543 MYR</p>").Groups[1].Value);
            Assert.False(currency.Match("1 USD = 4 MYR").Success);
        }
    }
}
