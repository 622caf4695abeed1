/*
 * WPF user control whose appearance and bindings are defined only by its XAML markup.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for MainSettingsTabView.xaml
    /// </summary>
    public partial class MainSettingsTabView : UserControl
    {
        public MainSettingsTabView()
        {
            // Builds the element tree from XAML; named elements exist only after this call.
            this.InitializeComponent();
        }
    }
}
