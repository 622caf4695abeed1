/*
 * Orders entries by defaultIndex alone, ascending, ignoring currentIndex and the check flag.
 */
using System.Collections.Generic;

namespace DalneTro.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Null entries throw NullReferenceException.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
