using System;

namespace Monitor
{
    /// <summary>
    /// The exchange rates to the ringgit, kept as the text the converter page shows.
    /// </summary>
    class CurrenciesData
    {
        public string UsdToMyr;
        public string JpyToMyr;
    }
}
