using Prism.Events;

namespace DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    public class RepositoryManagerFactory<T> where T : class, IRepositoryItem
    {
        /// <summary>
        /// Opens the repository in the folder; when it holds no configuration and createDefault is
        /// set, the factory's default is stored and made current.
        /// </summary>
        public RepositoryManager<T> ConstructRepositoryManager(IEventAggregator eventAggregator, string repositoryPath,
            string currentName, IDefaultConfigurationFactory<T> defaultConfigFactory, bool createDefault)
        {
            var manager = new RepositoryManager<T>(eventAggregator, repositoryPath, currentName);
            if (manager.CurrentConfiguration == null && createDefault)
            {
                manager.SaveAs(defaultConfigFactory.CreateDefault());
            }
            return manager;
        }
    }
}
