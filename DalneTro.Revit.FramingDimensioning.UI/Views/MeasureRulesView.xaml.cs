/*
 * WPF user control whose constructor loads its XAML layout and does nothing else.
 */
using System.Windows.Controls;

namespace DalneTro.Revit.FramingDimensioning.UI.Views;

public partial class MeasureRulesView : UserControl
{
    public MeasureRulesView()
    {
        InitializeComponent();
    }
}
