/*
 * WPF user control code-behind whose visual content comes from its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalneTro.CommonControls.UI.ItemsSelection
{
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView()
        {
            // Builds the XAML-declared content, so named elements stay null until this call.
            InitializeComponent();
        }
    }
}
