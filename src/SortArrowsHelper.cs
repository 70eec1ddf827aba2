using System;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// Marks the sorted column of a ListView with an arrow at the end of its header text.
    /// </summary>
    static class SortArrowsHelper
    {
        private const string upArrow = " \u25B2";
        private const string downArrow = " \u25BC";

        public static void ShowSortArrow(ListView listView, int column, bool ascending)
        {
            foreach (ColumnHeader columnHeader in listView.Columns)
            {
                string text = columnHeader.Text;
                if (text.EndsWith(upArrow) || text.EndsWith(downArrow))
                {
                    text = text.Substring(0, text.Length - upArrow.Length);
                }

                if (columnHeader.Index == column)
                {
                    text += ascending ? upArrow : downArrow;
                }

                columnHeader.Text = text;
            }
        }

        /// <summary>
        /// Applies the arrow again after the list's handle is created.
        /// </summary>
        public static void OnHandleCreated(ListView listView, int column, bool ascending)
        {
            ShowSortArrow(listView, column, ascending);
        }
    }
}
