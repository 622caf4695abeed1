namespace DalneTro.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Reacts to text changes in the tree list view.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
