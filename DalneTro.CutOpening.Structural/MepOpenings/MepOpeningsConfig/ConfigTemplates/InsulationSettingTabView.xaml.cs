/*
 * WPF user control that only loads its XAML; it holds no state and defines no handlers.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for InsulationSettingTabView.xaml
    /// </summary>
    public partial class InsulationSettingTabView : UserControl
    {
        public InsulationSettingTabView()
        {
            // Builds the control from its XAML; removing this leaves an empty control.
            this.InitializeComponent();
        }
    }
}
