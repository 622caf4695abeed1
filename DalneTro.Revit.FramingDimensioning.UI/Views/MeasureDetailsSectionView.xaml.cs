/*
 * WPF user control; the constructor builds the visual tree declared in its XAML markup.
 */
using System.Windows.Controls;

namespace DalneTro.Revit.FramingDimensioning.UI.Views;

public partial class MeasureDetailsSectionView : UserControl
{
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
