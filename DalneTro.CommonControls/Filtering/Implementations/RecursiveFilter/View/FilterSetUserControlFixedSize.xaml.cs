using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    public partial class FilterSetUserControlFixedSize : UserControl
    {
        /// <summary>
        /// Only InitializeComponent runs; no size or data context is set here.
        /// </summary>
        public FilterSetUserControlFixedSize()
        {
            InitializeComponent();
           
        }
    }
}
