using System;

namespace Monitor
{
    /// <summary>
    /// One stock's latest quote, as the quote server reports it, and the user's holding in it.
    /// </summary>
    class StockData
    {
        public string Code;
        public string Name;
        public double Ref;
        public int BuyQueue;
        public double Buy;
        public double Sell;
        public int SellQueue;
        public double Last;
        public double Change;
        public double ChangePercent;
        public int LastVolume;
        public int Volume;
        public double High;
        public double Low;
        public int Units;
        public double UnitCost;
        /// <summary>
        /// The three best buy and sell prices in label order: buy 3, 2, 1, then sell 1, 2, 3.
        /// </summary>
        public double[] QueuePrices;
        /// <summary>
        /// The quantities that go with QueuePrices, in the same order.
        /// </summary>
        public int[] QueueQuantities;
    }
}
