using System;

namespace Monitor
{
    /// <summary>
    /// The market summary. A struct, so that it reads as zeros before the first fetch.
    /// </summary>
    struct MarketData
    {
        public double KLCI;
        public double KLCIChange;
        public double SecondBoardIndex;
        public double SecondBoardIndexChange;
        public long Volume;
        public double Value;
        public string Time;
        public int Up;
        public int Down;
        public int Unchanged;
    }
}
