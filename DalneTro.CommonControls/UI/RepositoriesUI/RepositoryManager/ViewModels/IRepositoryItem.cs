namespace DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>
    /// A configuration that a repository stores under its name.
    /// </summary>
    public interface IRepositoryItem
    {
        string Name { get; }
    }

    /// <summary>
    /// Makes the configuration that an empty repository starts with.
    /// </summary>
    public interface IDefaultConfigurationFactory<T>
    {
        T CreateDefault();
    }
}
