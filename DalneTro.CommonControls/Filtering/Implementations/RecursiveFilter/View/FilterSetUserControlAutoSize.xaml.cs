using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlAutoSize.xaml
    /// </summary>
    public partial class FilterSetUserControlAutoSize : UserControl
    {
        /// <summary>
        /// Only loads the XAML; this code-behind sets no size, data context or handlers.
        /// </summary>
        public FilterSetUserControlAutoSize()
        {
            InitializeComponent();
           
        }
    }
}
