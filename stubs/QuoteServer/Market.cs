// Stand-in market for the quote server, the currency converter and the index pages that the
// monitor reads: its own stocks, rates and indices, moving as time passes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace QuoteServer
{
    class Stock
    {
        public string Code;
        public string Name;
        public double Ref;
        public int Board;
        public double Last;
        public double High;
        public double Low;
        public int Volume;
        public int LastVolume;
        public double Value;
        /// <summary>Queue quantities: buy 1, 2, 3, then sell 1, 2, 3.</summary>
        public int[] Quantities = new int[6];

        public double Tick
        {
            get { return this.Last < 1 ? 0.005 : 0.01; }
        }

        public double Buy(int level)
        {
            return Math.Round(this.Last - level * this.Tick, 3);
        }

        public double Sell(int level)
        {
            return Math.Round(this.Last + level * this.Tick, 3);
        }
    }

    class WorldIndex
    {
        public string Name;
        public double PreviousClose;
        public double Level;
    }

    class Market
    {
        private const double StepSeconds = 0.5;
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        private readonly Random random = new Random();
        private readonly List<Stock> stocks;
        private readonly Dictionary<string, double> rates = new Dictionary<string, double> { { "USD", 3.8000 }, { "JPY", 0.0325 } };
        private readonly List<WorldIndex> indices = new List<WorldIndex>();
        private DateTime lastStep = DateTime.Now;

        public Market(string dataFile)
        {
            this.stocks = File.ReadAllLines(dataFile)
                .Where(line => line.Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split('|'))
                .Select(f => new Stock { Code = f[0], Name = f[1], Ref = double.Parse(f[2], Invariant), Board = int.Parse(f[3]) })
                .OrderBy(s => s.Code, StringComparer.Ordinal)
                .ToList();
            foreach (Stock stock in this.stocks)
            {
                stock.Last = stock.High = stock.Low = stock.Ref;
                Trade(stock);
            }

            AddIndex("Shanghai SE Composite Ix", 3050.25);
            AddIndex("Hang Seng Index", 19870.40);
            AddIndex("Nikkei 225", 17250.80);
            AddIndex("Straits Times Index", 3120.65);
            AddIndex("Dow Jones Indus. Avg", 12480.10);
            AddIndex("Nasdaq Composite Index", 2455.90);
            AddIndex("S&amp;P 500 Index", 1410.35);
        }

        private void AddIndex(string name, double previousClose)
        {
            this.indices.Add(new WorldIndex { Name = name, PreviousClose = previousClose, Level = previousClose });
        }

        /// <summary>
        /// Brings the market up to now: every half second each stock may trade a tick away from
        /// its last price, within 30% of its reference, and the rates and indices drift.
        /// </summary>
        private void Advance()
        {
            int steps = (int)((DateTime.Now - this.lastStep).TotalSeconds / StepSeconds);
            this.lastStep = this.lastStep.AddSeconds(steps * StepSeconds);
            for (int i = 0; i < Math.Min(steps, 20); i++)
            {
                foreach (Stock stock in this.stocks)
                {
                    if (this.random.NextDouble() < 0.3)
                    {
                        double price = Math.Round(stock.Last + (this.random.Next(3) - 1) * stock.Tick, 3);
                        if (price > 0 && Math.Abs(price - stock.Ref) <= stock.Ref * 0.3)
                        {
                            stock.Last = price;
                        }
                        Trade(stock);
                    }
                }
                foreach (string currency in this.rates.Keys.ToList())
                {
                    this.rates[currency] *= 1 + (this.random.NextDouble() - 0.5) * 0.0004;
                }
                foreach (WorldIndex index in this.indices)
                {
                    index.Level *= 1 + (this.random.NextDouble() - 0.5) * 0.001;
                }
            }
        }

        private void Trade(Stock stock)
        {
            stock.LastVolume = this.random.Next(1, 500);
            stock.Volume += stock.LastVolume;
            stock.Value += stock.LastVolume * 100 * stock.Last;
            stock.High = Math.Max(stock.High, stock.Last);
            stock.Low = Math.Min(stock.Low, stock.Last);
            for (int i = 0; i < 6; i++)
            {
                stock.Quantities[i] = this.random.Next(10, 2000);
            }
        }

        private static string F(double value, string format)
        {
            return value.ToString(format, Invariant);
        }

        private Stock Find(string code)
        {
            return this.stocks.FirstOrDefault(s => s.Code == code);
        }

        /// <summary>
        /// GetStockGeneral: one stock's record after a data marker, or the market summary for
        /// key 0001.
        /// </summary>
        public string GetStockGeneral(string key)
        {
            lock (this)
            {
                Advance();
                if (key == "0001")
                {
                    return GetMarketSummary();
                }

                Stock s = Find(key);
                if (s == null)
                {
                    return "--_NoData_\r\n";
                }

                string[] f = new string[24];
                f[0] = s.Code;
                f[1] = s.Name;
                f[11] = F(s.Ref, "0.000");
                f[12] = F(s.Last, "0.000");
                f[13] = F(s.High, "0.000");
                f[14] = F(s.Low, "0.000");
                f[16] = s.Volume.ToString();
                f[19] = s.LastVolume.ToString();
                f[20] = F(s.Buy(1), "0.000");
                f[21] = s.Quantities[0].ToString();
                f[22] = F(s.Sell(1), "0.000");
                f[23] = s.Quantities[3].ToString();
                return "--_BeginData_\r\n" + string.Join("|", f) + "|\r\n";
            }
        }

        private string GetMarketSummary()
        {
            string[] f = new string[14];
            f[0] = "--_BeginMS_" + this.stocks.Count(s => s.Last > s.Ref);
            f[1] = this.stocks.Count(s => s.Last < s.Ref).ToString();
            f[2] = this.stocks.Count(s => s.Last == s.Ref).ToString();
            double main = BoardIndex(1, 1000);
            double second = BoardIndex(2, 100);
            f[4] = F(main, "0.00");
            f[5] = F(main - 1000, "0.00");
            f[8] = F(second, "0.00");
            f[9] = F(second - 100, "0.00");
            f[10] = this.stocks.Sum(s => (long)s.Volume).ToString();
            f[11] = F(this.stocks.Sum(s => s.Value), "0.00");
            f[12] = DateTime.Now.ToString("HH:mm:ss", Invariant);
            return string.Join("|", f) + "|\r\n";
        }

        /// <summary>
        /// A board's index: its base times the mean of last over reference of its stocks.
        /// </summary>
        private double BoardIndex(int board, double baseLevel)
        {
            return baseLevel * this.stocks.Where(s => s.Board == board).Average(s => s.Last / s.Ref);
        }

        /// <summary>
        /// GetStockInfoSortByCode: a line for each requested code that exists, between the data
        /// markers.
        /// </summary>
        public string GetStockInfo(string stockList)
        {
            lock (this)
            {
                Advance();
                List<string> lines = new List<string> { "--_Header_", "--_BeginData_" };
                foreach (Stock s in stockList.Split('|').Select(Find).Where(s => s != null))
                {
                    string[] f = new string[25];
                    f[0] = s.Code;
                    f[1] = s.Name;
                    f[4] = F(s.Ref, "0.000");
                    f[5] = F(s.Last, "0.000");
                    f[6] = F(s.High, "0.000");
                    f[7] = F(s.Low, "0.000");
                    f[9] = s.Volume.ToString();
                    f[12] = s.LastVolume.ToString();
                    for (int level = 1; level <= 3; level++)
                    {
                        int at = 13 + (level - 1) * 4;
                        f[at] = F(s.Buy(level), "0.000");
                        f[at + 1] = s.Quantities[level - 1].ToString();
                        f[at + 2] = F(s.Sell(level), "0.000");
                        f[at + 3] = s.Quantities[level + 2].ToString();
                    }
                    lines.Add(string.Join("|", f));
                }
                lines.Add("--_EndData_");
                return string.Join("\r\n", lines) + "\r\n";
            }
        }

        /// <summary>
        /// GetStockSortByCode: code and name of the stocks at positions from to to, in code order.
        /// </summary>
        public string GetStockList(int from, int to)
        {
            lock (this)
            {
                return string.Concat(this.stocks.Skip(from).Take(Math.Max(0, to - from + 1))
                    .Select(s => s.Code + "|" + s.Name + "|" + F(s.Ref, "0.000") + "\r\n"));
            }
        }

        /// <summary>
        /// The converter page: the amount of a currency in ringgit, at the drifting rate.
        /// </summary>
        public string Convert(double amount, string from)
        {
            lock (this)
            {
                Advance();
                double rate;
                if (!this.rates.TryGetValue(from, out rate))
                {
                    return "<html><body>Unknown currency</body></html>";
                }
                return string.Format(Invariant, "<html><body><p>{0:0.00} {1} = {2:0.0000} MYR</p></body></html>", amount, from, amount * rate);
            }
        }

        /// <summary>
        /// An index page: a table row for each index, with its level, change and percent change
        /// against the previous close.
        /// </summary>
        public string IndexPage(int first, int count)
        {
            lock (this)
            {
                Advance();
                return "<html><body><table>\n" + string.Concat(this.indices.Skip(first).Take(count).Select(i =>
                    string.Format(Invariant, "<tr><td>{0}</td><td>{1:N2}</td><td>{2:+0.00;-0.00;0.00}</td><td>{3:+0.00;-0.00;0.00}%</td></tr>\n",
                        i.Name, i.Level, i.Level - i.PreviousClose, (i.Level - i.PreviousClose) * 100 / i.PreviousClose)))
                    + "</table></body></html>";
            }
        }
    }
}
