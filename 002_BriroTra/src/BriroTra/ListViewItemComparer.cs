using System;
using System.Collections;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// Sorts ListView items by the text of one column. Choosing the same column again reverses the
    /// order. Before the column or order changes, SortIndex_Remove tells the owner to take the
    /// sort marker off the column header.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int m_s32Column = -1;
        private bool m_ynDescending = false;

        public event EventHandler SortIndex_Remove;

        /// <summary>The column being sorted, or -1 when there is none.</summary>
        public int ColumnActivelySortingIX
        {
            get { return m_s32Column; }
        }

        /// <summary>The two-character marker the owner appends to the sorted column's header.</summary>
        public string SortingFlag_str
        {
            get { return m_ynDescending ? " v" : " ^"; }
        }

        /// <summary>Sorts by column, toggling the direction on a repeat; -1 clears sorting.</summary>
        public void SortByColumn(int column)
        {
            if (m_s32Column >= 0 && SortIndex_Remove != null)
            {
                SortIndex_Remove(this, EventArgs.Empty);
            }
            m_ynDescending = (column >= 0 && column == m_s32Column) ? !m_ynDescending : false;
            m_s32Column = column;
        }

        public int Compare(object x, object y)
        {
            if (m_s32Column < 0)
            {
                return 0;
            }
            int result = String.Compare(SubItemText((ListViewItem)x), SubItemText((ListViewItem)y), StringComparison.CurrentCultureIgnoreCase);
            return m_ynDescending ? -result : result;
        }

        private string SubItemText(ListViewItem item)
        {
            return m_s32Column < item.SubItems.Count ? item.SubItems[m_s32Column].Text : String.Empty;
        }
    }
}
