using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithButtonControl.xaml
    /// </summary>
    public partial class MultiSelectItemsWithButtonControl : UserControl
    {
        /// <summary>
        /// Loads the paired XAML; named elements exist only after InitializeComponent returns.
        /// </summary>
        public MultiSelectItemsWithButtonControl()
        {
            InitializeComponent();
        }
    }

}
