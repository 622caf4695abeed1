/*
 * Thin WPF user control: the constructor loads the XAML, and everything else is declared there.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for InterferenceTabView.xaml
    /// </summary>
    public partial class InterferenceTabView : UserControl
    {
        public InterferenceTabView()
        {
            // Loads the XAML markup into this instance; without it the control stays blank.
            this.InitializeComponent();
        }
    }
}
