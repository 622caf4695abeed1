using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DalneTro.CommonControls.HelperClasses;
using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using DalneTro.CutOpening.Domain.Enums;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using DalneTro.ElementExtentions;
using Prism.Events;
using Xunit;

namespace DalneTro.Tests
{
    public class CutOpeningConfigTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly EventAggregator _events = new EventAggregator();

        public CutOpeningConfigTests()
        {
            Directory.CreateDirectory(_folder);
        }

        private RepositoryManager<ConfigurationVM> OpenRepository(string currentName = "") =>
            new RepositoryManagerFactory<ConfigurationVM>().ConstructRepositoryManager(
                _events, _folder, currentName, new DefaultInterferenceConfigFactory(), true);

        private ConfigurationTreeWindowVM ViewModel(ConfigurationVM configuration) =>
            TMainWindow2SCutOpeningShower.ConstructCurrentViewModel(
                _events, new DocumentContainer(new UIApplication(new Document()), false, true), configuration);

        private string[] Files() => Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();

        private ConfigurationVM Stored(string file) => JsonDeserializer<ConfigurationVM>.DeserializeJsonFromPath(Path.Combine(_folder, file));

        [Fact]
        public void DefaultConfigurationGivesThirteenNodesWithTheirTabs()
        {
            ConfigurationTreeWindowVM viewModel = ViewModel(OpenRepository().CurrentConfiguration);

            Assert.Equal(new[] { "Default.json" }, Files());
            Assert.Equal(new[]
            {
                "MainSettings", "InsulationSettings", "RectangularDucts", "RoundDucts", "OvalDucts", "PipesFireProtection",
                "PipesPlumbing", "PipesSanitary", "PipesHydronic", "PipesOther", "CableTrays", "Conduits", "Beams",
            }, viewModel.TreeNodes.Select(n => n.TAG));
            Assert.Equal(new[] { 1, 2 }.Concat(Enumerable.Repeat(3, 11)), viewModel.TreeNodes.Select(n => n.TabsProvider.Count));
            Assert.Equal(new[] { "OffsetsTab", "JoinOpeningsTab", "InterferenceTab" }, viewModel.TreeNodes[12].TabsProvider.Select(t => t.TAG));
        }

        [Fact]
        public void NotificationCirclesFollowTheFlaggedSettings()
        {
            ConfigurationVM configuration = new DefaultInterferenceConfigFactory().CreateDefault();
            configuration.InsulationSettings.PipesInsulations.ShowNotificationCircle = true;
            var flagged = new SettingsGroupVM { ShowNotificationCircle = true };
            var ductEntry = new InsulationVM();
            ductEntry.CategorySettings[ElementCategory.RectDuct] = new OffsetJoinInterferenceSettingsVM { Offsets = flagged };
            ductEntry.CategorySettings[ElementCategory.RoundDuct] = new OffsetJoinInterferenceSettingsVM();
            configuration.InsulationSettings.DuctsInsulations.Insulations.Add(ductEntry);
            configuration.InsulationSettings.CableTraysInsulations.Insulations.Add(
                new InsulationVM { OffsetJoinInterferenceSettings = new OffsetJoinInterferenceSettingsVM { Interference = flagged } });

            ConfigurationTreeWindowVM viewModel = ViewModel(configuration);

            var shown = viewModel.TreeNodes
                .SelectMany(n => n.TabsProvider.Where(t => t.ShowNotificationCircle).Select(t => n.TAG + "/" + t.DisplayName)
                    .Concat(n.ShowNotificationCircle ? new[] { n.TAG } : new string[0]));
            Assert.Equal(new[] { "InsulationSettings/Pipes", "InsulationSettings", "RectangularDucts/Cut Offsets", "CableTrays/Interference Check" }, shown);
        }

        [Fact]
        public void RepositoryAnswersSaveSaveAsAndRename()
        {
            ConfigurationTreeWindowVM viewModel = ViewModel(OpenRepository().CurrentConfiguration);

            viewModel.SAS.MainSettings.ShowNotificationCircle = true;
            viewModel.SaveConfig();
            Assert.True(Stored("Default.json").MainSettings.ShowNotificationCircle);

            viewModel.SAS.Name = "Copy";
            viewModel.SaveAsConfig();
            Assert.Equal(new[] { "Copy.json", "Default.json" }, Files());
            Assert.Equal("Copy", Stored("Copy.json").Name);

            viewModel.SAS.Name = "Renamed";
            viewModel.RenameConfig();
            Assert.Equal(new[] { "Default.json", "Renamed.json" }, Files());
            Assert.Equal("Renamed", Stored("Renamed.json").Name);
            Assert.Equal("Renamed", OpenRepository("Renamed").CurrentConfiguration.Name);

            Assert.Equal("Default", OpenRepository("Default").CurrentConfiguration.Name);
        }
    }
}
