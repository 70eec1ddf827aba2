/*
 * Reads the embedded Monitor.Properties.Resources through one shared ResourceManager;
 * StocksMonitorIcon casts its entry to Icon, so a missing entry gives null.
 */
using System;
using System.Drawing;
using System.Resources;

namespace Monitor.Properties
{
    /// <summary>
    /// The program's resources, read from Resources.resx.
    /// </summary>
    static class Resources
    {
        private static ResourceManager resourceManager = new ResourceManager("Monitor.Properties.Resources", typeof(Resources).Assembly);

        public static Icon StocksMonitorIcon
        {
            get
            {
                return (Icon)resourceManager.GetObject("StocksMonitorIcon");
            }
        }
    }
}
