using Prism.Events;

namespace DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.Events
{
    /// <summary>
    /// Asks the repository to store the configuration over the current one.
    /// </summary>
    public class RepositorySaveEvent<T> : PubSubEvent<T>
    {
    }

    /// <summary>
    /// Asks the repository to store the configuration under its name and make it current.
    /// </summary>
    public class RepositorySaveAsEvent<T> : PubSubEvent<T>
    {
    }

    /// <summary>
    /// Asks the repository to move the current configuration to the name of the one given.
    /// </summary>
    public class RepositoryRenameEvent<T> : PubSubEvent<T>
    {
    }
}
