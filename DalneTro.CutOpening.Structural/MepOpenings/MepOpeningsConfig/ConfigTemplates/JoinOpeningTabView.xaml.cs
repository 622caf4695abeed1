/*
 * WPF user control with no code beyond loading its XAML content in the constructor.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for JoinOpeningTabView.xaml
    /// </summary>
    public partial class JoinOpeningTabView : UserControl
    {
        public JoinOpeningTabView()
        {
            // Creates the elements declared in the XAML; skipping this leaves the control empty.
            this.InitializeComponent();
        }
    }
}
