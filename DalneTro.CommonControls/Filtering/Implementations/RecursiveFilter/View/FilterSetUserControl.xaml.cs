using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    public partial class FilterSetUserControl : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first; it builds the visual tree from XAML.
        /// </summary>
        public FilterSetUserControl()
        {
            InitializeComponent();
        }
    }
}
