/*
 * WPF user control; the constructor just loads the controls declared in its XAML.
 */
using System.Windows.Controls;

namespace DalneTro.Revit.FramingDimensioning.UI.Views;

public partial class MeasureRuleDetailsView : UserControl
{
    public MeasureRuleDetailsView()
    {
        InitializeComponent();
    }
}
