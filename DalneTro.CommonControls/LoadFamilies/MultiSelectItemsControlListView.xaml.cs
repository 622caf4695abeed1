using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsControlListView.xaml
    /// </summary>
    public partial class MultiSelectItemsControlListView : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the paired XAML; named elements are null before it runs.
        /// </summary>
        public MultiSelectItemsControlListView()
        {
            InitializeComponent();
        }
    }
}
