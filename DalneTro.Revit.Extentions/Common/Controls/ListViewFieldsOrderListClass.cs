/*
 * Holds one list row (a ListViewItem) with its current and default positions and a check flag, so
 * the row's default order can be restored later.
 */
using System.Windows.Forms;

namespace DalneTro.Revit.Extentions.Common.Controls {
    public class ListViewFieldsOrderListClass {
        #region Fields
        /// <summary>
        /// The constructor stores each argument as given, with no null or range checks, so callers
        /// must keep the two indexes consistent.
        /// </summary>
        public ListViewItem clone;
        public int currentIndex;
        
        public int defaultIndex;
        
        public bool check;
        #endregion
        
        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check) {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
