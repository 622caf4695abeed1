using DalneTro.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DalneTro.Wpf.Extensions.ObservableCollections;

namespace DalneTro.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of the configuration tree window, with the tabs shown when it is selected.
    /// </summary>
    public class TreeViewNodeProvider : TreeViewTabProviderBase
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabs, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabs;
            TAG = tag;
        }

        public string ImageResourceName { get; set; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    }
}
