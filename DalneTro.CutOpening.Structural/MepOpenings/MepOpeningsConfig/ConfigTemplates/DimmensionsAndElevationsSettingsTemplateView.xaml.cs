/*
 * Code-behind for a WPF user control; all layout and bindings live in the matching XAML, with no
 * extra logic here.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for DimmensionsAndElevationsSettingsTemplateView.xaml
    /// </summary>
    public partial class DimmensionsAndElevationsSettingsTemplateView : UserControl
    {
        public DimmensionsAndElevationsSettingsTemplateView()
        {
            // This must run before anything touches the control's named elements, which exist only
            // after the markup loads.
            this.InitializeComponent();
        }
    }
}
