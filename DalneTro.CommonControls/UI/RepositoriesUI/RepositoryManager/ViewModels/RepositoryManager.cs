using DalneTro.CommonControls.HelperClasses;
using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using Prism.Events;
using System.IO;
using System.Linq;

namespace DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>
    /// Configurations stored in a folder, one JSON file each, named by the configuration's name.
    /// It answers the save, save as and rename events.
    /// </summary>
    public class RepositoryManager<T> where T : class, IRepositoryItem
    {
        private readonly string _repositoryPath;
        private string _currentPath;

        /// <summary>
        /// The current configuration is the one named currentName, else the first one stored.
        /// </summary>
        public RepositoryManager(IEventAggregator eventAggregator, string repositoryPath, string currentName)
        {
            _repositoryPath = repositoryPath;
            var stored = Directory.GetFiles(repositoryPath, "*.json").OrderBy(path => path)
                .Select(path => new { Path = path, Configuration = JsonDeserializer<T>.DeserializeJsonFromPath(path) })
                .ToList();
            var current = stored.FirstOrDefault(item => item.Configuration.Name == currentName) ?? stored.FirstOrDefault();
            _currentPath = current?.Path;
            CurrentConfiguration = current?.Configuration;

            eventAggregator.GetEvent<RepositorySaveEvent<T>>().Subscribe(Save);
            eventAggregator.GetEvent<RepositorySaveAsEvent<T>>().Subscribe(SaveAs);
            eventAggregator.GetEvent<RepositoryRenameEvent<T>>().Subscribe(Rename);
        }

        public T CurrentConfiguration { get; private set; }

        /// <summary>
        /// Writes the configuration over the file that the current one came from.
        /// </summary>
        public void Save(T configuration)
        {
            File.WriteAllText(_currentPath, JsonDeserializer<T>.Serialize(configuration));
            CurrentConfiguration = configuration;
        }

        /// <summary>
        /// Writes the configuration to the file of its name and makes it current.
        /// </summary>
        public void SaveAs(T configuration)
        {
            _currentPath = PathOf(configuration);
            Save(configuration);
        }

        /// <summary>
        /// Moves the current file to the configuration's name and writes the configuration into it.
        /// </summary>
        public void Rename(T configuration)
        {
            string newPath = PathOf(configuration);
            File.Move(_currentPath, newPath);
            _currentPath = newPath;
            Save(configuration);
        }

        private string PathOf(T configuration) => Path.Combine(_repositoryPath, configuration.Name + ".json");
    }
}
