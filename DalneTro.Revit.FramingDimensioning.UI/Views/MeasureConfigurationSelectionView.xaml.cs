/*
 * WPF user control whose constructor only loads its XAML-defined layout; no code-behind logic.
 */
using System.Windows.Controls;

namespace DalneTro.Revit.FramingDimensioning.UI.Views;

public partial class MeasureConfigurationSelectionView : UserControl
{
    public MeasureConfigurationSelectionView()
    {
        InitializeComponent();
    }
}
