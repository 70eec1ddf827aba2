/*
 * Compares two stock list rows for sorting by looking up each item's text as a code in the shared
 * dictionary, so every row's text must be a key there or the lookup throws. Each call uses Column
 * and Ascending as they stand at that moment, and a descending sort just negates the ascending
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// Orders the stock list's rows by the sorted column's value, read from each row's StockData.
    /// Code and Stock compare as text, every other column as a number.
    /// </summary>
    class StocksSorter : IComparer
    {
        private Dictionary<string, StockData> stocks;
        private int column;
        private bool ascending = true;

        public StocksSorter(Dictionary<string, StockData> stocks)
        {
            this.stocks = stocks;
        }

        public int Column
        {
            get
            {
                return this.column;
            }

            set
            {
                this.column = value;
            }
        }

        public bool Ascending
        {
            get
            {
                return this.ascending;
            }

            set
            {
                this.ascending = value;
            }
        }

        public int Compare(object x, object y)
        {
            StockData stockData1 = this.stocks[((ListViewItem)x).Text];
            StockData stockData2 = this.stocks[((ListViewItem)y).Text];
            int result;

            if (this.column == 0)
            {
                // Ordinal, so codes compare by character value: "10" sorts before "9".
                result = string.CompareOrdinal(stockData1.Code, stockData2.Code);
            }
            else if (this.column == 1)
            {
                // Names ignore case, so "abc" and "ABC" compare equal.
                result = string.Compare(stockData1.Name, stockData2.Name, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                result = GetValue(stockData1).CompareTo(GetValue(stockData2));
            }

            return this.ascending ? result : -result;
        }

        /// <summary>
        /// Column numbers follow the storage order that MainForm.UpdateListView fills.
        /// </summary>
        private double GetValue(StockData stockData)
        {
            // Value prices the holding at the last price, or at the reference price while Last is
            // zero or less; for example 1000 units costing 2.00 with Last 2.10 give cost 2000,
            // value 2100, gain 100 and percent 5.
            double cost = stockData.UnitCost * stockData.Units;
            double value = stockData.Units * (stockData.Last > 0 ? stockData.Last : stockData.Ref);

            switch (this.column)
            {
                case 2: return stockData.Ref;
                case 3: return stockData.BuyQueue;
                case 4: return stockData.Buy;
                case 5: return stockData.Sell;
                case 6: return stockData.SellQueue;
                case 7: return stockData.Last;
                case 8: return stockData.Change;
                case 9: return stockData.ChangePercent;
                case 10: return stockData.LastVolume;
                case 11: return stockData.Volume;
                case 12: return stockData.High;
                case 13: return stockData.Low;
                case 14: return stockData.UnitCost;
                case 15: return stockData.Units;
                case 16: return cost;
                case 17: return value;
                // A holding with no cost gives 0 gain and 0 percent, which also keeps the percent
                // from dividing by zero.
                case 18: return cost > 0 ? value - cost : 0;
                // Column 19 and any other number not listed here reach this percent gain.
                default: return cost > 0 ? (value - cost) * 100 / cost : 0;
            }
        }
    }
}
