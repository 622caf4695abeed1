/*
 * WPF user control whose constructor only loads the layout from its XAML.
 */
using System.Windows.Controls;

namespace DalneTro.Revit.FramingDimensioning.UI.Views;

public partial class MeasureDetailsView : UserControl
{
    public MeasureDetailsView()
    {
        InitializeComponent();
    }
}
