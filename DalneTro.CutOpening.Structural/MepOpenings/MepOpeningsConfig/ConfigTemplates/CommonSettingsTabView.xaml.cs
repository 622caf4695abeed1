/*
 * WPF user control whose content comes entirely from its XAML markup; this class adds no behavior.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for CommonSettingsTabView.xaml
    /// </summary>
    public partial class CommonSettingsTabView : UserControl
    {
        public CommonSettingsTabView()
        {
            // Loads the paired XAML and builds the element tree; without this call the control
            // shows nothing.
            this.InitializeComponent();
        }
    }
}
