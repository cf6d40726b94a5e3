/*
 * Sorts ListView rows by the text of one sub-item column, using culture-aware string comparison
 * and negating the result for descending order, so numbers sort as text: 10 before 9.
 */
using System.Collections;


namespace WF_TEST_DATAFORM1
{
    internal class ListViewItemComparer : IComparer
    {
        private int column;
        private SortOrder order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }
        public int Compare(object x, object y)
        {
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;

            int returnval = string.Compare(
                itemX.SubItems[column].Text,
                itemY.SubItems[column].Text);
            if (order == SortOrder.Descending)
                returnval = -returnval;
            return returnval;
        }
    }
}
