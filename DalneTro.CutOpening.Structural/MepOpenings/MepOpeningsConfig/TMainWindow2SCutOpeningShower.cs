/*
 * Builds and shows a modal configuration window for MEP cut openings and offers two entry points.
 * ShowForm returns the dialog result. ShowFormForConfigEdit returns the SAS of the current
 * configuration when the dialog is confirmed. Both entry points follow one order: skip everything
 * if WasAlreadyOpened is set, merge the template resources, create a document container, an event
 * aggregator and a repository manager over the configurations folder, and then wire a tree config
 * manager to them. After that they size, title and show the form. The tab provider classes below
 * only set a tag, a display name and image paths for tree view tabs.
 */
using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using DalneTro.CommonControls.UI.TreeConfiguration;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using DalneTro.ElementExtentions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Controls;
using DalneTro.CommonControls.UI.TreeConfiguration.Classes;
using DalneTro.Common.UI;
using DalneTro.DataAnalytics;
using DalneTro.Wpf.Preload;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class TMainWindow2SCutOpeningShower : TMainWindow2Shower<ConfigurationTreeWindowVM>
    {
        public TMainWindow2SCutOpeningShower(Document doc, string activateConfiguration = "")
           : base("60166945-F6C8-46F0-AF09-9769F1C218A5")
        { }


        public static bool? ShowForm(string title, UIApplication uiApp, string helpURl)
        {
            // The shower is keyed by the same identifier string that the constructor passes to its
            // base. When WasAlreadyOpened is true, no setup happens and null is returned, so null
            // means the window was not shown.
            TMainWindow2Shower<ConfigurationTreeWindowVM> mainWindow = new TMainWindow2Shower<ConfigurationTreeWindowVM>("60166945-F6C8-46F0-AF09-9769F1C218A5");
            if (!mainWindow.WasAlreadyOpened)
            {


                // The template dictionary is merged into the form's resources before any
                // configuration view model is bound to the form.
                ResourceDictionary resourceDictionary = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/ConfigTemplates/ConfigTemplates.xaml", System.UriKind.RelativeOrAbsolute) };
                mainWindow.Form.Resources.MergedDictionaries.Add(resourceDictionary);

                DocumentContainer docH = new DocumentContainer(uiApp, false, true);
                // A new aggregator is created per call and handed to the repository manager, the
                // config manager and each view model, so they all share this one event channel.
                IEventAggregator eventAggregator = new EventAggregator();
                string repositoryPath = ConfigManagerCutOpening.GetCOConfigurationsFolderPath();
                // Configurations are loaded from the folder path returned by
                // ConfigManagerCutOpening; the passed factory is given to the repository manager
                // alongside that path.
                RepositoryManager<ConfigurationVM> repManager = new RepositoryManagerFactory<ConfigurationVM>().
                    ConstructRepositoryManager(eventAggregator, repositoryPath, "", new DefaultInterferenceConfigFactory(), true);
                // ConstructCurrentViewModel is passed as a delegate, so the config manager can
                // build a ConfigurationTreeWindowVM for whichever configuration becomes current.
                mainWindow.ConfigManager = new TreeConfigMainWindowWithRepositoryManager<ConfigurationVM, ConfigurationTreeWindowVM>(mainWindow.Form, docH, repManager, eventAggregator, ConstructCurrentViewModel);

                mainWindow.Form.DocHolder = docH;
                // The form starts bound to whatever configuration the config manager reports as
                // current at this point.
                mainWindow.Form.BindCurrentConfig(mainWindow.ConfigManager.GetCurentConfigVM());

                mainWindow.Form.Width = 1151; mainWindow.Form.Height = 700;

                mainWindow.Form.HelpUrl = helpURl;
                mainWindow.Form.Title = title;

                // Window settings are bound after the fixed 1151 by 700 size is set, with the
                // adjustFormLocationToLastCoordinate flag on.
                mainWindow.Form.BindWindowSettingsToFile("CutOpeningConfigWindowSettings.xml", adjustFormLocationToLastCoordinate: true);
                // Telemetry tracking is attached only in this entry point; the edit path below
                // does not call it.
                UiTelemetryTracker.Init(mainWindow.Form, "Cfg", false).AttachElementTracking();

                return mainWindow.Form.ShowDialog();

            }
            return null;
        }


        /// <summary>
        /// Each call returns a new view model wrapping the given aggregator, document container and
        /// configuration; nothing is cached.
        /// </summary>
        public static ConfigurationTreeWindowVM ConstructCurrentViewModel(IEventAggregator eventAggregator, DalneTro.ElementExtentions.DocumentContainer docH, ConfigurationVM currentConfig)
        {
            return new ConfigurationTreeWindowVM(eventAggregator, docH, currentConfig);
        }


        /// <summary>
        /// Returns null when the window was already open, when the dialog is not confirmed, or
        /// after a false or null result.
        /// </summary>
        public static ConfigurationVM ShowFormForConfigEdit(string title, UIApplication uiApp, string helpURl, ConfigurationVM initialConfig, DalneTro.Global.FormState formState)
        {
            // Preloader.Load runs before the window object is created, and only this entry point
            // calls it.
            Preloader.Load();
            TMainWindow2Shower<ConfigurationTreeWindowVM> mainWindow = new TMainWindow2Shower<ConfigurationTreeWindowVM>("60166945-F6C8-46F0-AF09-9769F1C218A5");
            if (!mainWindow.WasAlreadyOpened)
            {

                ResourceDictionary resourceDictionary = new ResourceDictionary {
                    Source = new System.Uri("pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/ConfigTemplates/ConfigTemplates.xaml", System.UriKind.RelativeOrAbsolute) };
                mainWindow.Form.Resources.MergedDictionaries.Add(resourceDictionary);

                DocumentContainer docH = new DocumentContainer(uiApp, false, true);
                IEventAggregator eventAggregator = new EventAggregator();
                string repositoryPath = ConfigManagerCutOpening.GetCOConfigurationsFolderPath();
                RepositoryManager<ConfigurationVM> repManager = new RepositoryManagerFactory<ConfigurationVM>().
                    ConstructRepositoryManager(eventAggregator, repositoryPath, "", new DefaultInterferenceConfigFactory(), true);
                // Unlike ShowForm, the caller's formState is forwarded to the config manager.
                mainWindow.ConfigManager = new TreeConfigMainWindowWithRepositoryManager<ConfigurationVM, ConfigurationTreeWindowVM>(mainWindow.Form, docH, repManager, eventAggregator, ConstructCurrentViewModel, formState);

                mainWindow.Form.DocHolder = docH;
                // With a null initialConfig nothing is bound here, whereas ShowForm always binds
                // the manager's current configuration.
                if (initialConfig != null)
                {
                    // The caller's configuration is wrapped in a new view model built with this
                    // call's aggregator and document container.
                    mainWindow.Form.BindCurrentConfig(new ConfigurationTreeWindowVM(eventAggregator, docH, initialConfig));
                }


                mainWindow.Form.Width = 1151; mainWindow.Form.Height = 700;

                mainWindow.Form.HelpUrl = helpURl;
                mainWindow.Form.Title = title;

                mainWindow.Form.BindWindowSettingsToFile("CutOpeningConfigWindowSettings.xml", adjustFormLocationToLastCoordinate: true);

                bool? res = mainWindow.Form.ShowDialog();
                // Only a dialog result of true returns a value. For example, true yields the
                // current view model's SAS, while false or null falls through to return null.
                if (res.HasValue && res.Value)
                    return mainWindow.ConfigManager.GetCurentConfigVM().SAS;
            }

            return null;
        }
    }

    /// <summary>
    /// Side tab for main settings, with a fixed tag and a fixed image path.
    /// </summary>
    public class MainSettingsTab : TreeViewTabProviderBase
    {
        public MainSettingsTab() : base()
        {
            TAG = "MainSettingsTab";
            // The caption is looked up under its key, with "Main Settings" given as the fallback
            // text.
            DisplayName = DalneTro.CutOpening.Mui.CutOpeningMui.GetString("globalCaptionMainSettings", "Main Settings");
            TabOutterImage = @"pack://application:,,,/DalneTro.CutOpening.Structural;component\MepOpenings\MepOpeningsConfig\Resources\Images\Side\CutOpening284x160.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {

        }


    }

    /// <summary>
    /// Unlike the main tab, this tab takes its display name and both image paths from the caller,
    /// and only its tag is fixed.
    /// </summary>
    public class InsulationSettingTab : TreeViewTabProviderBase
    {
        public InsulationSettingTab(string tabOutterImage, string displayName, string tabOuterToolTipImage) : base()
        {
            TAG = "InsulationSettingTab"; DisplayName = displayName;
            TabOutterImage = tabOutterImage;
            TabOutterToolTipImage = tabOuterToolTipImage;
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {

        }
    }

    /// <summary>
    /// Built like InsulationSettingTab: the caller supplies the name and images, and the tag is
    /// fixed.
    /// </summary>
    public class OffsetsTab : TreeViewTabProviderBase
    {
        public OffsetsTab(string tabOutterImage, string displayName, string tabOuterToolTipImage) : base()
        {
            TAG = "OffsetsTab"; DisplayName = displayName;
            TabOutterImage = tabOutterImage;
            TabOutterToolTipImage = tabOuterToolTipImage;
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {

        }

    }
    /// <summary>
    /// Uses a localized caption with the fallback "Join Openings" and fixed side and tooltip image
    /// paths.
    /// </summary>
    public class JoinOpeningsTab : TreeViewTabProviderBase
    {
        public JoinOpeningsTab() : base()
        {
            TAG = "JoinOpeningsTab"; DisplayName = DalneTro.CutOpening.Mui.CutOpeningMui.GetString("globalCaptionJoinOpenings", "Join Openings");
            TabOutterImage = @"pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/Side/JoinAndOffset.png";
            TabOutterToolTipImage = @"pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/ToolTips/JoinAndOffsetToolTip.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {

        }
    }

    /// <summary>
    /// Uses a localized caption with the fallback "Interference Check" and fixed side and tooltip
    /// image paths.
    /// </summary>
    public class InterferenceTab : TreeViewTabProviderBase
    {
        public InterferenceTab() : base()
        {
            TAG = "InterferenceTab"; DisplayName = DalneTro.CutOpening.Mui.CutOpeningMui.GetString("globalCaptionInterferenceCheck", "Interference Check");
            TabOutterImage = @"pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/Side/InterferenceCheck.png";
            TabOutterToolTipImage = @"pack://application:,,,/DalneTro.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/ToolTips/InterferenceCheckToolTip.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {

        }
    }

}
