using DalneTro.Wpf.Extensions.ObservableCollections;

namespace DalneTro.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// The view model of the configuration tree window; the Save, Save As and Rename buttons call
    /// its methods.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object configuration)
        {
        }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();

        public virtual void SaveConfig()
        {
        }

        public virtual void SaveAsConfig()
        {
        }

        public virtual void RenameConfig()
        {
        }
    }
}
