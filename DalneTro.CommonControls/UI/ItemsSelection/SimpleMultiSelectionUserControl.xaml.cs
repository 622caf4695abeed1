/*
 * WPF user control code-behind; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DalneTro.CommonControls.UI.ItemsSelection
{
    public partial class SimpleMultiSelectionUserControl : UserControl
    {
        public SimpleMultiSelectionUserControl()
        {
            // Builds the markup's elements; named controls are unset until this runs.
            InitializeComponent();
        }
    }
}
