namespace DalneTro.BimTreeCore.UI.ParametersSelection
{
    using System.Windows.Controls;

    public partial class OrderItemsControlHorizontalView : UserControl
    {
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }
    }
}
