using System;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// A ListView that paints through a back buffer, so that frequent updates don't flicker.
    /// </summary>
    class LessFlickerListView : ListView
    {
        public LessFlickerListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
