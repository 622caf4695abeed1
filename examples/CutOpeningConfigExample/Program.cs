// Opens the cut-opening configuration repository in the folder given on the command line, prints
// the tree of its current configuration and saves it.
using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using DalneTro.ElementExtentions;
using Prism.Events;

string folder = args[0];
Directory.CreateDirectory(folder);
var eventAggregator = new EventAggregator();
RepositoryManager<ConfigurationVM> repository = new RepositoryManagerFactory<ConfigurationVM>()
    .ConstructRepositoryManager(eventAggregator, folder, "", new DefaultInterferenceConfigFactory(), true);
var docH = new DocumentContainer(new UIApplication(new Document()), false, true);
ConfigurationTreeWindowVM viewModel = TMainWindow2SCutOpeningShower.ConstructCurrentViewModel(eventAggregator, docH, repository.CurrentConfiguration);

foreach (var node in viewModel.TreeNodes)
{
    Console.WriteLine(node.DisplayName + (node.ShowNotificationCircle ? " (!)" : ""));
    foreach (var tab in node.TabsProvider)
    {
        Console.WriteLine("    " + tab.DisplayName + (tab.ShowNotificationCircle ? " (!)" : ""));
    }
}

viewModel.SaveConfig();
string file = Path.Combine(folder, viewModel.SAS.Name + ".json");
Console.WriteLine("Saved " + file + ":");
Console.WriteLine(File.ReadAllText(file));
