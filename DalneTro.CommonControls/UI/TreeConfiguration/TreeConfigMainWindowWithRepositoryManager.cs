using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using DalneTro.ElementExtentions;
using DalneTro.Global;
using Prism.Events;
using System;

namespace DalneTro.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Gives the view model of the window's current configuration.
    /// </summary>
    public interface ITreeConfigManager<out TVM>
    {
        TVM GetCurentConfigVM();
    }

    /// <summary>
    /// Builds the window's view model for the repository's current configuration.
    /// </summary>
    public class TreeConfigMainWindowWithRepositoryManager<TConfig, TVM> : ITreeConfigManager<TVM> where TConfig : class, IRepositoryItem
    {
        private readonly DocumentContainer _docH;
        private readonly RepositoryManager<TConfig> _repManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly Func<IEventAggregator, DocumentContainer, TConfig, TVM> _constructViewModel;
        private TConfig _viewModelConfig;
        private TVM _viewModel;

        public TreeConfigMainWindowWithRepositoryManager(TMainWindow2 form, DocumentContainer docH, RepositoryManager<TConfig> repManager,
            IEventAggregator eventAggregator, Func<IEventAggregator, DocumentContainer, TConfig, TVM> constructViewModel, FormState formState = null)
        {
            _docH = docH;
            _repManager = repManager;
            _eventAggregator = eventAggregator;
            _constructViewModel = constructViewModel;
            FormState = formState;
        }

        public FormState FormState { get; }

        /// <summary>
        /// Builds the view model once for each configuration that becomes current.
        /// </summary>
        public TVM GetCurentConfigVM()
        {
            TConfig current = _repManager.CurrentConfiguration;
            if (!ReferenceEquals(current, _viewModelConfig))
            {
                _viewModel = _constructViewModel(_eventAggregator, _docH, current);
                _viewModelConfig = current;
            }
            return _viewModel;
        }
    }
}
