/*
 * WPF user control backed solely by its XAML; this class carries no behavior or state.
 */
using System.Windows.Controls;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    /// <summary>
    /// Interaction logic for OffsetsTabView.xaml
    /// </summary>
    public partial class OffsetsTabView : UserControl
    {
        public OffsetsTabView()
        {
            // Loads the XAML definition; without it the control has no visual content.
            this.InitializeComponent();
        }
    }
}
