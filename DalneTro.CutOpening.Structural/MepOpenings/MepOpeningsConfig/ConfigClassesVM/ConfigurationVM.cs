using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// A cut-opening configuration, stored in the repository under its Name.
    /// </summary>
    public class ConfigurationVM : INotifyPropertyChanged, IRepositoryItem
    {
        private string _name;
        private SettingsGroupVM _mainSettings;
        private InsulationSettingsVM _insulationSettings;
        private SettingsGroupVM _rectangularDuctsConfig;
        private SettingsGroupVM _roundDuctsConfig;
        private SettingsGroupVM _ovalDuctsConfig;
        private SettingsGroupVM _pipesFireProtectionConfig;
        private SettingsGroupVM _pipesPlumbingConfig;
        private SettingsGroupVM _pipesSanitaryConfig;
        private SettingsGroupVM _pipesHydronicConfig;
        private SettingsGroupVM _pipesOtherConfig;
        private SettingsGroupVM _cableTraysConfig;
        private SettingsGroupVM _conduitsConfig;
        private SettingsGroupVM _beamsConfig;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get => _name; set => Set(ref _name, value); }
        public SettingsGroupVM MainSettings { get => _mainSettings; set => Set(ref _mainSettings, value); }
        public InsulationSettingsVM InsulationSettings { get => _insulationSettings; set => Set(ref _insulationSettings, value); }
        public SettingsGroupVM RectangularDuctsConfig { get => _rectangularDuctsConfig; set => Set(ref _rectangularDuctsConfig, value); }
        public SettingsGroupVM RoundDuctsConfig { get => _roundDuctsConfig; set => Set(ref _roundDuctsConfig, value); }
        public SettingsGroupVM OvalDuctsConfig { get => _ovalDuctsConfig; set => Set(ref _ovalDuctsConfig, value); }
        public SettingsGroupVM PipesFireProtectionConfig { get => _pipesFireProtectionConfig; set => Set(ref _pipesFireProtectionConfig, value); }
        public SettingsGroupVM PipesPlumbingConfig { get => _pipesPlumbingConfig; set => Set(ref _pipesPlumbingConfig, value); }
        public SettingsGroupVM PipesSanitaryConfig { get => _pipesSanitaryConfig; set => Set(ref _pipesSanitaryConfig, value); }
        public SettingsGroupVM PipesHydronicConfig { get => _pipesHydronicConfig; set => Set(ref _pipesHydronicConfig, value); }
        public SettingsGroupVM PipesOtherConfig { get => _pipesOtherConfig; set => Set(ref _pipesOtherConfig, value); }
        public SettingsGroupVM CableTraysConfig { get => _cableTraysConfig; set => Set(ref _cableTraysConfig, value); }
        public SettingsGroupVM ConduitsConfig { get => _conduitsConfig; set => Set(ref _conduitsConfig, value); }
        public SettingsGroupVM BeamsConfig { get => _beamsConfig; set => Set(ref _beamsConfig, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A group of settings, flagged when it needs the user's attention.
    /// </summary>
    public class SettingsGroupVM
    {
        public bool ShowNotificationCircle { get; set; }
    }

    public class InsulationSettingsVM
    {
        public InsulationsVM DuctsInsulations { get; set; }
        public InsulationsVM PipesInsulations { get; set; }
        public InsulationsVM CableTraysInsulations { get; set; }
        public InsulationsVM ConduitsInsulations { get; set; }
        public InsulationsVM BeamsInsulations { get; set; }
    }

    /// <summary>
    /// The insulation entries of one kind of element.
    /// </summary>
    public class InsulationsVM : SettingsGroupVM
    {
        public List<InsulationVM> Insulations { get; set; } = new List<InsulationVM>();
    }

    /// <summary>
    /// An insulation entry with its offset, join and interference settings: one set for cable
    /// trays, conduits and beams, and one for each duct or pipe category.
    /// </summary>
    public class InsulationVM
    {
        public OffsetJoinInterferenceSettingsVM OffsetJoinInterferenceSettings { get; set; }

        public Dictionary<DalneTro.CutOpening.Domain.Enums.ElementCategory, OffsetJoinInterferenceSettingsVM> CategorySettings { get; set; } =
            new Dictionary<DalneTro.CutOpening.Domain.Enums.ElementCategory, OffsetJoinInterferenceSettingsVM>();

        /// <summary>
        /// The settings stored for the category, or null.
        /// </summary>
        public OffsetJoinInterferenceSettingsVM GetOffsetJoinInterferenceSettingsVM(DalneTro.CutOpening.Domain.Enums.ElementCategory category)
        {
            return CategorySettings.TryGetValue(category, out OffsetJoinInterferenceSettingsVM settings) ? settings : null;
        }
    }

    public class OffsetJoinInterferenceSettingsVM
    {
        public SettingsGroupVM Offsets { get; set; }
        public SettingsGroupVM JoinOpenings { get; set; }
        public SettingsGroupVM Interference { get; set; }
    }
}
