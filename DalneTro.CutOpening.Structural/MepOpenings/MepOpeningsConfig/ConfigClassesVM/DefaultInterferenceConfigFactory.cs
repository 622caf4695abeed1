using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// Makes the configuration that a new repository starts with: every group present and no
    /// insulation entries.
    /// </summary>
    public class DefaultInterferenceConfigFactory : IDefaultConfigurationFactory<ConfigurationVM>
    {
        public ConfigurationVM CreateDefault()
        {
            return new ConfigurationVM
            {
                Name = "Default",
                MainSettings = new SettingsGroupVM(),
                InsulationSettings = new InsulationSettingsVM
                {
                    DuctsInsulations = new InsulationsVM(),
                    PipesInsulations = new InsulationsVM(),
                    CableTraysInsulations = new InsulationsVM(),
                    ConduitsInsulations = new InsulationsVM(),
                    BeamsInsulations = new InsulationsVM()
                },
                RectangularDuctsConfig = new SettingsGroupVM(),
                RoundDuctsConfig = new SettingsGroupVM(),
                OvalDuctsConfig = new SettingsGroupVM(),
                PipesFireProtectionConfig = new SettingsGroupVM(),
                PipesPlumbingConfig = new SettingsGroupVM(),
                PipesSanitaryConfig = new SettingsGroupVM(),
                PipesHydronicConfig = new SettingsGroupVM(),
                PipesOtherConfig = new SettingsGroupVM(),
                CableTraysConfig = new SettingsGroupVM(),
                ConduitsConfig = new SettingsGroupVM(),
                BeamsConfig = new SettingsGroupVM()
            };
        }
    }
}
