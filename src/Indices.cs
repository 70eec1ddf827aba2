using System;

namespace Monitor
{
    /// <summary>
    /// One world index: its level, and its change in points and in percent.
    /// </summary>
    struct IndexData
    {
        public double Index;
        public double Change;
        public double ChangePercent;
    }

    /// <summary>
    /// The world indices shown in the indices panel. An index that no page held stays at zero.
    /// </summary>
    class Indices
    {
        public IndexData DowJones;
        public IndexData Nasdaq;
        public IndexData SP500;
        public IndexData Nikkei225;
        public IndexData HangSeng;
        public IndexData StraitsTimes;
        public IndexData ShangHaiComposite;
    }
}
