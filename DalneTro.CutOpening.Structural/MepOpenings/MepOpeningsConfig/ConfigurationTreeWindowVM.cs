/*
 * Builds the navigation tree of a configuration window from one ConfigurationVM and relays save,
 * save-as and rename requests for that object. The constructor stores the configuration,
 * subscribes to its PropertyChanged and calls InitTabs. InitTabs appends thirteen nodes to the
 * inherited TreeNodes, giving each node and tab a part of the configuration as Data, plus
 * notification-circle flags read from the configuration at that moment. Afterwards, any property
 * change on the configuration runs SettingsChangeed, which walks TreeNodes and calls
 * RefreshTabImages on each tab through reflection. The three save-type methods publish the
 * configuration object through Prism's event aggregator and leave the actual work to whoever
 * subscribes.
 */
using DalneTro.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DalneTro.CommonControls.UI.TreeConfiguration.Classes;
using DalneTro.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using DalneTro.CutOpening.Domain.Enums;
using DalneTro.CutOpening.Mui;
using DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using DalneTro.ElementExtentions;
using DalneTro.Wpf.Extensions.ObservableCollections;
using Prism.Events;
using System.ComponentModel;
using System.Linq;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    /// <summary>
    /// The base class gets the same configuration through its constructor and supplies TreeNodes
    /// plus the overridable SaveConfig, SaveAsConfig and RenameConfig. This class only fills the
    /// tree, keeps the tab images in step with the configuration and decides what each save-type
    /// action publishes.
    /// </summary>
    public class ConfigurationTreeWindowVM : TreeWindowVM
    {
        /// <summary>
        /// Assigning SAS after construction does not rebuild the tree or move the PropertyChanged
        /// subscription. Nodes and tabs keep the objects read in InitTabs, while SettingsChangeed
        /// passes whatever SAS holds at that moment.
        /// </summary>
        public ConfigurationVM SAS { get => this._sas; set => _sas = value; }
        /// <summary>
        /// The constructor body replaces this default instance with its sas argument before
        /// InitTabs runs. The tree, the PropertyChanged subscription and the published payloads
        /// therefore never use the object created here.
        /// </summary>
        private ConfigurationVM _sas = new ConfigurationVM();

        /// <summary>
        /// Set once in the constructor, without a null check. Only the three publish methods read
        /// it, so a null aggregator goes unnoticed until the first save, save-as or rename, which
        /// then throws NullReferenceException.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private DocumentContainer _docH;

        /// <summary>
        /// sas must not be null: the subscription below dereferences it. InitTabs also reads many
        /// nested settings objects without null checks, so a missing settings group throws during
        /// construction.
        /// </summary>
        public ConfigurationTreeWindowVM(IEventAggregator eventAggregator, DocumentContainer docH, ConfigurationVM sas) : base(sas)
        {
            _eventAggregator = eventAggregator;
            this._docH = docH;
            // From here on, _sas and the SAS property refer to the caller's object, the same one
            // handed to the base constructor. Edits made through the tree's tabs therefore land
            // directly in that object, not in a copy.
            this._sas = sas;
            // The handler is never removed in this class. The configuration object therefore keeps
            // a reference to this view model for as long as it keeps its PropertyChanged
            // subscribers.
            this._sas.PropertyChanged += this.SettingsChangeed;
            // Must come after _sas is assigned, because InitTabs reads it throughout.
            this.InitTabs();
        }

        /// <summary>
        /// Builds the nodes in the order they are added to TreeNodes. Every ShowNotificationCircle
        /// value is read once here. Nothing in this class recomputes them later, since
        /// SettingsChangeed only calls RefreshTabImages.
        /// </summary>
        private void InitTabs()
        {
            #region MainSettings
            // The main settings node has a single tab, and both the tab and the node use
            // MainSettings as Data.
            var mainSettingsTab = new MainSettingsTab();
            mainSettingsTab.TelemetryName = "M_SetT";
            // Nothing in this class assigns ShowNotificationCircle on this tab, so it keeps
            // whatever value MainSettingsTab starts with. Only the node below reads
            // MainSettings.ShowNotificationCircle.
            mainSettingsTab.Data = this._sas.MainSettings;

            // Filled by a collection initializer, which means Add calls on a fresh
            // ObservableCollectionEx. The node below is built with this collection, and
            // SettingsChangeed later reaches the tab through that node's TabsProvider.
            var mainSettingsTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
{
                mainSettingsTab
};

            // The nodes this method adds are all built the same way. Each gets a caption from
            // CutOpeningMui.GetString (a key plus an English text), its tab collection and a fixed
            // key string. TelemetryName, ImageResourceName, Data and ShowNotificationCircle are
            // then set as properties.
            var mainSettingsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionMainSettings", "Main Settings"), mainSettingsTabs, "MainSettings");
mainSettingsTreeViewProvider.TelemetryName = "M_SetM";
            mainSettingsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\MainSettings.png";
            mainSettingsTreeViewProvider.Data = this._sas.MainSettings;
            mainSettingsTreeViewProvider.ShowNotificationCircle = this._sas.MainSettings.ShowNotificationCircle;
            // Appending to TreeNodes is what makes a node visible to SettingsChangeed; a node that
            // is built but not added gets no image refresh. Main settings is appended first, so it
            // comes first among the nodes this class adds.
            this.TreeNodes.Add(mainSettingsTreeViewProvider);
            #endregion
            #region Insulation Settings
            // The insulation node holds one tab for ducts and one for pipes. The cable tray,
            // conduit and beam insulation collections get no tab in this node.
            var ductInsulationTab = new InsulationSettingTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\InsulationConfigRect.png", CutOpeningMui.GetString("globalCaptionDucts", "Ducts"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\InsulationConfigRectToolTip.png");
            ductInsulationTab.TelemetryName = "D_InsulationT";
            // This DuctsInsulations object is also the Data of all nine tabs in the rectangular,
            // round and oval duct nodes. The insulation tab and those tabs therefore edit one
            // shared instance.
            ductInsulationTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            // Unlike the category tabs further down, this flag is the group object's own
            // ShowNotificationCircle, not an Any over its Insulations entries. An entry whose
            // offsets flag is set does not light this tab.
            ductInsulationTab.ShowNotificationCircle = this._sas.InsulationSettings.DuctsInsulations.ShowNotificationCircle;
            var pipeInsulationTab = new InsulationSettingTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\InsulationConfigRound.png", CutOpeningMui.GetString("globalCaptionPipes", "Pipes"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\InsulationConfigRoundToolTip.png");
            pipeInsulationTab.TelemetryName = "P_InsulationT";
            // Shared in the same way with the fifteen tabs of the five pipe nodes, which all take
            // this PipesInsulations instance as Data.
            pipeInsulationTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeInsulationTab.ShowNotificationCircle = this._sas.InsulationSettings.PipesInsulations.ShowNotificationCircle;
            // Tab order inside the insulation node is ducts first, then pipes.
            var insulationSettingsTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
{
                ductInsulationTab,
                pipeInsulationTab
};
            var insulationSettingsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionInsulationSettings", "Insulation Settings"), insulationSettingsTabs, "InsulationSettings");
insulationSettingsTreeViewProvider.TelemetryName = "InsulationSetM";
            insulationSettingsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\InsulationConfig.png";
            // The node's Data is the parent InsulationSettings, while each tab holds one of its
            // child collections. CableTraysInsulations, ConduitsInsulations and BeamsInsulations
            // hang off the same parent, but they are given as Data only to the cable tray, conduit
            // and beam tabs.
            insulationSettingsTreeViewProvider.Data = this._sas.InsulationSettings;
            // The node circle is the OR of its two tab flags, so it shows if either group needs
            // attention. Example: ducts false and pipes true give true.
            insulationSettingsTreeViewProvider.ShowNotificationCircle = this._sas.InsulationSettings.DuctsInsulations.ShowNotificationCircle ||
                this._sas.InsulationSettings.PipesInsulations.ShowNotificationCircle;
            this.TreeNodes.Add(insulationSettingsTreeViewProvider);
            #endregion
            #region RectDuct

            // The rectangular, round and oval duct nodes all give their tabs the same
            // DuctsInsulations object as Data. Between those nodes, only the ElementCategory used
            // for the notification flags differs.
            var rectDuctOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\RectangularDuctOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\RectangularDuctOpeningToolTip.png");
            // Tab TelemetryName values repeat across nodes. Only the node TelemetryName values
            // differ from one settings group to the next.
            rectDuctOffsetTab.TelemetryName = "OffsetsT";
            rectDuctOffsetTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            // The circle shows when at least one insulation entry has settings for this category
            // with an Offsets part whose flag is set. An empty Insulations list gives false, and a
            // null one makes Any throw ArgumentNullException. The && chain short-circuits, so the
            // later parts are only evaluated after the null checks pass.
            // GetOffsetJoinInterferenceSettingsVM is called up to three times per entry, so the
            // guards only hold if it returns the same object each time. Example: entries [settings
            // null, Offsets null, Offsets flagged] give false, false, true, so the result is true.
            rectDuctOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).Offsets.ShowNotificationCircle);
            // Same rule as the offsets flag above, but it reads the JoinOpenings part of each
            // entry's settings.
            var rectDuctJoinTab = new JoinOpeningsTab();
            // The join and interference tabs are constructed without arguments. The offsets tab,
            // by contrast, receives a side image, a caption and a tooltip image. The flags of all
            // three tabs follow the same Any pattern.
            rectDuctJoinTab.TelemetryName = "JoinT";
            rectDuctJoinTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            rectDuctJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).JoinOpenings.ShowNotificationCircle);
            // Same rule again, reading the Interference part.
            var rectDuctInterfTab = new InterferenceTab();
            rectDuctInterfTab.TelemetryName = "InterferenceT";
            rectDuctInterfTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            rectDuctInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectDuct).Interference.ShowNotificationCircle);
            // Tabs go in offsets, join, interference order. The eleven category nodes from here to
            // the end of InitTabs all use this same order.
            var rectangularDuctsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionRectangularDucts", "Rectangular Ducts"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            rectDuctOffsetTab,
                            rectDuctJoinTab,
                            rectDuctInterfTab
}, "RectangularDucts");
rectangularDuctsTreeViewProvider.TelemetryName = "D_RectM";
            // The node's Data is the category config, while its tabs' Data is the shared
            // insulation collection. The node circle comes from the config object alone, not from
            // the three tab flags computed above, unlike the insulation node, which combines its
            // tabs' flags.
            rectangularDuctsTreeViewProvider.Data = this._sas.RectangularDuctsConfig;
            // Example: a RectangularDuctsConfig whose flag is false leaves the node without a
            // circle, even when one of its three tabs has ShowNotificationCircle set to true.
            rectangularDuctsTreeViewProvider.ShowNotificationCircle = this._sas.RectangularDuctsConfig.ShowNotificationCircle;
            rectangularDuctsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\RectangularDucts.png";
            this.TreeNodes.Add(rectangularDuctsTreeViewProvider);
            #endregion
            #region RoundDuct

            // Same tab layout as the rectangular node. Only the images, the category passed to the
            // lookups and the node's config object differ.
            var roundDuctOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\RoundDuctOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\RoundDuctOpeningToolTip.png");
            roundDuctOffsetTab.TelemetryName = "OffsetsT";
            roundDuctOffsetTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            // RoundDuct is looked up independently of RectDuct. An entry whose RectDuct settings
            // are null but whose RoundDuct Offsets flag is set gives true here, while it
            // contributes false to the rectangular offsets tab.
            roundDuctOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).Offsets.ShowNotificationCircle);
            var roundDuctJoinTab = new JoinOpeningsTab();
            roundDuctJoinTab.TelemetryName = "JoinT";
            roundDuctJoinTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            // Any stops at the first matching entry. With ten entries where the second one
            // matches, entries three to ten are never passed to
            // GetOffsetJoinInterferenceSettingsVM for this flag.
            roundDuctJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).JoinOpenings.ShowNotificationCircle);
            var roundDuctInterfTab = new InterferenceTab();
            roundDuctInterfTab.TelemetryName = "D_Round_Interference";
            roundDuctInterfTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            roundDuctInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuct).Interference.ShowNotificationCircle);
            var roundDuctsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionRoundDucts", "Round Ducts"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            roundDuctOffsetTab,
                            roundDuctJoinTab,
                            roundDuctInterfTab
}, "RoundDucts");
roundDuctsTreeViewProvider.TelemetryName = "D_RoundM";
            // Data switches to RoundDuctsConfig here, while all three tabs above still point at
            // the shared DuctsInsulations.
            roundDuctsTreeViewProvider.Data = this._sas.RoundDuctsConfig;
            roundDuctsTreeViewProvider.ShowNotificationCircle = this._sas.RoundDuctsConfig.ShowNotificationCircle;
            roundDuctsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\RoundDucts.png";
            this.TreeNodes.Add(roundDuctsTreeViewProvider);
            #endregion
            #region OvalDuct

            // Oval ducts repeat the pattern with their own side and tooltip images and with
            // ElementCategory.OvalDuct in the lookups.
            var ovalDuctOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\OvalDuctOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\OvalDuctOpeningToolTip.png");
            ovalDuctOffsetTab.TelemetryName = "OffsetsT";
            ovalDuctOffsetTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            // Each duct-category flag scans DuctsInsulations.Insulations again from the start,
            // stopping at the first match. Three duct nodes with three flags each make up to nine
            // passes over the same entries during construction.
            ovalDuctOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).Offsets.ShowNotificationCircle);
            var ovalDuctJoinTab = new JoinOpeningsTab();
            ovalDuctJoinTab.TelemetryName = "JoinT";
            ovalDuctJoinTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            ovalDuctJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).JoinOpenings.ShowNotificationCircle);
            var ovalDuctInterfTab = new InterferenceTab();
            ovalDuctInterfTab.TelemetryName = "InterferenceT";
            ovalDuctInterfTab.Data = this._sas.InsulationSettings.DuctsInsulations;
            ovalDuctInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.DuctsInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.OvalDuct).Interference.ShowNotificationCircle);
            var ovalDuctsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionOvalDucts", "Oval Ducts"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            ovalDuctOffsetTab,
                            ovalDuctJoinTab,
                            ovalDuctInterfTab
}, "OvalDucts");
ovalDuctsTreeViewProvider.TelemetryName = "D_OvalM";
            ovalDuctsTreeViewProvider.Data = this._sas.OvalDuctsConfig;
            ovalDuctsTreeViewProvider.ShowNotificationCircle = this._sas.OvalDuctsConfig.ShowNotificationCircle;
            ovalDuctsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\OvalDuct.png";
            this.TreeNodes.Add(ovalDuctsTreeViewProvider);
            #endregion
            #region Pipes

            #region FireProtection

            // The five pipe nodes share PipesInsulations as tab Data and the same side, tooltip
            // and tree images. They differ only in the ElementCategory used for the flags and in
            // caption, key, telemetry name and config object.
            var pipeFireOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png");
            pipeFireOffsetTab.TelemetryName = "OffsetsT";
            pipeFireOffsetTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // FireProtection lookups run over the PipesInsulations entries, not over
            // DuctsInsulations. An entry added only to the duct list never affects a pipe tab's
            // circle.
            pipeFireOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).Offsets.ShowNotificationCircle);
            var pipeFireJoinTab = new JoinOpeningsTab();
            pipeFireJoinTab.TelemetryName = "JoinT";
            pipeFireJoinTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // Example: two entries, one whose FireProtection JoinOpenings flag is false and one
            // whose JoinOpenings is null, give false and false, so the join tab gets no circle.
            // The offsets tab can still show one from those same entries.
            pipeFireJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).JoinOpenings.ShowNotificationCircle);
            var pipeFireInterfTab = new InterferenceTab();
            pipeFireInterfTab.TelemetryName = "InterferenceT";
            pipeFireInterfTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeFireInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FireProtection).Interference.ShowNotificationCircle);
            var pipesFireProtectionTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionPipesFireProtection", "Pipes: Fire Protection"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            pipeFireOffsetTab,
                            pipeFireJoinTab,
                            pipeFireInterfTab
}, "PipesFireProtection");
pipesFireProtectionTreeViewProvider.TelemetryName = "P_FireProtectionM";
            // Each pipe node has its own config object as Data, while all fifteen pipe tabs hold
            // the single PipesInsulations instance. An insulation entry edited under one pipe node
            // is the same object the other pipe nodes' tabs hold.
            pipesFireProtectionTreeViewProvider.Data = this._sas.PipesFireProtectionConfig;
            pipesFireProtectionTreeViewProvider.ShowNotificationCircle = this._sas.PipesFireProtectionConfig.ShowNotificationCircle;
            pipesFireProtectionTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png";
            this.TreeNodes.Add(pipesFireProtectionTreeViewProvider);
            #endregion
            #region Plumbing

            var pipePlumbOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png");
            pipePlumbOffsetTab.TelemetryName = "OffsetsT";
            pipePlumbOffsetTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // PipesPlumb entries are looked up on the same PipesInsulations list. The result is
            // independent of the FireProtection flags computed above, even for the same entry.
            pipePlumbOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).Offsets.ShowNotificationCircle);
            var pipePlumbJoinTab = new JoinOpeningsTab();
            pipePlumbJoinTab.TelemetryName = "JoinT";
            pipePlumbJoinTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipePlumbJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).JoinOpenings.ShowNotificationCircle);
            var pipePlumbInterfTab = new InterferenceTab();
            pipePlumbInterfTab.TelemetryName = "InterferenceT";
            pipePlumbInterfTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipePlumbInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesPlumb).Interference.ShowNotificationCircle);
            var pipesPlumbingTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionPipesPlumbing", "Pipes: Plumbing"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            pipePlumbOffsetTab,
                            pipePlumbJoinTab,
                            pipePlumbInterfTab
}, "PipesPlumbing");
pipesPlumbingTreeViewProvider.TelemetryName = "P_PlumbingM";
            // The node circle comes from PipesPlumbingConfig alone. A true join or interference
            // flag on the tabs above does not light it.
            pipesPlumbingTreeViewProvider.Data = this._sas.PipesPlumbingConfig;
            pipesPlumbingTreeViewProvider.ShowNotificationCircle = this._sas.PipesPlumbingConfig.ShowNotificationCircle;
            pipesPlumbingTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png";
            this.TreeNodes.Add(pipesPlumbingTreeViewProvider);
            #endregion
            #region Sanitary

            var pipeSanitaryOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png");
            pipeSanitaryOffsetTab.TelemetryName = "OffsetsT";
            pipeSanitaryOffsetTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // PipesSanit lookup with the same three-guard chain: the category settings, then the
            // part, then that part's flag. The first false or null ends the test for that entry.
            pipeSanitaryOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).Offsets.ShowNotificationCircle);
            var pipeSanitaryJoinTab = new JoinOpeningsTab();
            pipeSanitaryJoinTab.TelemetryName = "JoinT";
            pipeSanitaryJoinTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeSanitaryJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).JoinOpenings.ShowNotificationCircle);
            var pipeSanitaryInterfTab = new InterferenceTab();
            pipeSanitaryInterfTab.TelemetryName = "InterferenceT";
            pipeSanitaryInterfTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeSanitaryInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesSanit).Interference.ShowNotificationCircle);
            var pipesSanitaryTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionPipesSanitary", "Pipes: Sanitary"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            pipeSanitaryOffsetTab,
                            pipeSanitaryJoinTab,
                            pipeSanitaryInterfTab
}, "PipesSanitary");
pipesSanitaryTreeViewProvider.TelemetryName = "P_SanitaryM";
            pipesSanitaryTreeViewProvider.Data = this._sas.PipesSanitaryConfig;
            pipesSanitaryTreeViewProvider.ShowNotificationCircle = this._sas.PipesSanitaryConfig.ShowNotificationCircle;
            pipesSanitaryTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png";
            this.TreeNodes.Add(pipesSanitaryTreeViewProvider);
            #endregion Sanitary
            #region Hydronic

            var pipeHydronicOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png");
            pipeHydronicOffsetTab.TelemetryName = "OffsetsT";
            pipeHydronicOffsetTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // PipesHydro lookup on the shared pipe list. The flag is true as soon as one entry's
            // hydronic Offsets part is non-null and flagged.
            pipeHydronicOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).Offsets.ShowNotificationCircle);
            var pipeHydronicJoinTab = new JoinOpeningsTab();
            pipeHydronicJoinTab.TelemetryName = "JoinT";
            pipeHydronicJoinTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeHydronicJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).JoinOpenings.ShowNotificationCircle);
            var pipeHydronicInterfTab = new InterferenceTab();
            pipeHydronicInterfTab.TelemetryName = "InterferenceT";
            pipeHydronicInterfTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeHydronicInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesHydro).Interference.ShowNotificationCircle);
            var pipesHydronicTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionPipesHydronic", "Pipes: Hydronic"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            pipeHydronicOffsetTab,
                            pipeHydronicJoinTab,
                            pipeHydronicInterfTab
}, "PipesHydronic");
pipesHydronicTreeViewProvider.TelemetryName = "P_HydronicM";
            pipesHydronicTreeViewProvider.Data = this._sas.PipesHydronicConfig;
            pipesHydronicTreeViewProvider.ShowNotificationCircle = this._sas.PipesHydronicConfig.ShowNotificationCircle;
            pipesHydronicTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png";
            this.TreeNodes.Add(pipesHydronicTreeViewProvider);
            #endregion Hydronic
            #region Other

            var pipeOtherOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png");
            pipeOtherOffsetTab.TelemetryName = "OffsetsT";
            pipeOtherOffsetTab.Data = this._sas.InsulationSettings.PipesInsulations;
            // PipesOther is the last category passed to GetOffsetJoinInterferenceSettingsVM. The
            // remaining three nodes read the OffsetJoinInterferenceSettings property directly
            // instead.
            pipeOtherOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).Offsets != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).Offsets.ShowNotificationCircle);
            var pipeOtherJoinTab = new JoinOpeningsTab();
            pipeOtherJoinTab.TelemetryName = "JoinT";
            pipeOtherJoinTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeOtherJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).JoinOpenings.ShowNotificationCircle);
            var pipeOtherInterfTab = new InterferenceTab();
            pipeOtherInterfTab.TelemetryName = "InterferenceT";
            pipeOtherInterfTab.Data = this._sas.InsulationSettings.PipesInsulations;
            pipeOtherInterfTab.ShowNotificationCircle =
                this._sas.InsulationSettings.PipesInsulations.Insulations.Any(x =>
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).Interference != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipesOther).Interference.ShowNotificationCircle);
            var pipesOtherTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionPipesOther", "Pipes: Other"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            pipeOtherOffsetTab,
                            pipeOtherJoinTab,
                            pipeOtherInterfTab
}, "PipesOther");
pipesOtherTreeViewProvider.TelemetryName = "P_OtherM";
            pipesOtherTreeViewProvider.Data = this._sas.PipesOtherConfig;
            pipesOtherTreeViewProvider.ShowNotificationCircle = this._sas.PipesOtherConfig.ShowNotificationCircle;
            pipesOtherTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png";
            this.TreeNodes.Add(pipesOtherTreeViewProvider);
            #endregion Other
            #endregion Pipes
            #region Cable Trays

            // Cable tray side and tooltip images. The caption key is the same Cut Offsets key used
            // by all eleven offsets tabs.
            var cableTraysOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\CableTrayOffset.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\CableTrayOffsetToolTip.png");
            cableTraysOffsetTab.TelemetryName = "OffsetsT";
            // CableTraysInsulations is the Data of these three tabs only; no other node or tab in
            // this class holds it.
            cableTraysOffsetTab.Data = this._sas.InsulationSettings.CableTraysInsulations;
            // Cable trays, conduits and beams have no per-category lookup: each insulation entry
            // carries a single OffsetJoinInterferenceSettings. The flag is true if any entry has a
            // non-null Offsets part with its flag set, and false for an empty list.
            cableTraysOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.CableTraysInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Offsets != null &&
                    x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle);
            var cableTraysJoinTab = new JoinOpeningsTab();
            cableTraysJoinTab.TelemetryName = "JoinT";
            cableTraysJoinTab.Data = this._sas.InsulationSettings.CableTraysInsulations;
            // Example: entries [settings null, JoinOpenings null, JoinOpenings flag false] give
            // false three times, so the join tab has no circle. Adding one entry whose
            // JoinOpenings flag is true makes it true.
            cableTraysJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.CableTraysInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle);
            var cableTraysInterferenceTab = new InterferenceTab();
            cableTraysInterferenceTab.TelemetryName = "InterferenceT";
            cableTraysInterferenceTab.Data = this._sas.InsulationSettings.CableTraysInsulations;
            cableTraysInterferenceTab.ShowNotificationCircle =
                this._sas.InsulationSettings.CableTraysInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Interference != null &&
                    x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle);
            var cableTraysTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionCableTrays", "Cable Trays"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            cableTraysOffsetTab,
                            cableTraysJoinTab,
                            cableTraysInterferenceTab
}, "CableTrays");
cableTraysTreeViewProvider.TelemetryName = "CableTraysM";
            cableTraysTreeViewProvider.Data = this._sas.CableTraysConfig;
            cableTraysTreeViewProvider.ShowNotificationCircle = this._sas.CableTraysConfig.ShowNotificationCircle;
            cableTraysTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\CableTrays.png";
            this.TreeNodes.Add(cableTraysTreeViewProvider);
            #endregion

            #region Conduits
            // Conduits use their own side and tooltip images. Apart from that, the block matches
            // the cable tray one, with ConduitsInsulations for the tabs and ConduitsConfig for the
            // node.
            var conduitsOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\ConduitOpening.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\ConduitOpeningToolTip.png");
            conduitsOffsetTab.TelemetryName = "OffsetsT";
            conduitsOffsetTab.Data = this._sas.InsulationSettings.ConduitsInsulations;
            conduitsOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.ConduitsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Offsets != null &&
                    x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle);
            var conduitsJoinTab = new JoinOpeningsTab();
            conduitsJoinTab.TelemetryName = "JoinT";
            conduitsJoinTab.Data = this._sas.InsulationSettings.ConduitsInsulations;
            // These lambdas read OffsetJoinInterferenceSettings up to three times. Their null
            // guards rely on the property returning the same object each time, just as the
            // per-category lookups rely on their method.
            conduitsJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.ConduitsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle);
            var conduitsInterferenceTab = new InterferenceTab();
            conduitsInterferenceTab.TelemetryName = "InterferenceT";
            conduitsInterferenceTab.Data = this._sas.InsulationSettings.ConduitsInsulations;
            conduitsInterferenceTab.ShowNotificationCircle =
                this._sas.InsulationSettings.ConduitsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Interference != null &&
                    x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle);
            var conduitsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionConduits", "Conduits"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            conduitsOffsetTab,
                            conduitsJoinTab,
                            conduitsInterferenceTab
}, "Conduits");
conduitsTreeViewProvider.TelemetryName = "ConduitsM";
            conduitsTreeViewProvider.Data = this._sas.ConduitsConfig;
            conduitsTreeViewProvider.ShowNotificationCircle = this._sas.ConduitsConfig.ShowNotificationCircle;
            conduitsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Conduits.png";
            this.TreeNodes.Add(conduitsTreeViewProvider);
            #endregion

            #region Beams
            var beamsOffsetTab = new OffsetsTab("pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\CableTrayOffset.png", CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\CableTrayOffsetToolTip.png");
            beamsOffsetTab.TelemetryName = "Offsetst";
            // BeamsInsulations is given as Data only to the three beam tabs.
            beamsOffsetTab.Data = this._sas.InsulationSettings.BeamsInsulations;
            beamsOffsetTab.ShowNotificationCircle =
                this._sas.InsulationSettings.BeamsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Offsets != null &&
                    x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle);
            var beamsJoinTab = new JoinOpeningsTab();
            beamsJoinTab.TelemetryName = "Joint";
            beamsJoinTab.Data = this._sas.InsulationSettings.BeamsInsulations;
            // An empty BeamsInsulations.Insulations list gives false for all three beam tabs. A
            // null list makes Any throw ArgumentNullException and aborts construction, since
            // nothing in InitTabs catches it.
            beamsJoinTab.ShowNotificationCircle =
                this._sas.InsulationSettings.BeamsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings != null &&
                    x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle);
            var beamsInterferenceTab = new InterferenceTab();
            beamsInterferenceTab.TelemetryName = "InterferenceT";
            beamsInterferenceTab.Data = this._sas.InsulationSettings.BeamsInsulations;
            beamsInterferenceTab.ShowNotificationCircle =
                this._sas.InsulationSettings.BeamsInsulations.Insulations.Any(x =>
                    x.OffsetJoinInterferenceSettings != null &&
                    x.OffsetJoinInterferenceSettings.Interference != null &&
                    x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle);
            var beamsTreeViewProvider = new TreeViewNodeProvider(CutOpeningMui.GetString("globalCaptionBeams", "Beams"),
                    new ObservableCollectionEx<ITreeViewTabProvider>()
{
                            beamsOffsetTab,
                            beamsJoinTab,
                            beamsInterferenceTab
}, "Beams");
beamsTreeViewProvider.TelemetryName = "BeamsM";
            beamsTreeViewProvider.Data = this._sas.BeamsConfig;
            beamsTreeViewProvider.ShowNotificationCircle = this._sas.BeamsConfig.ShowNotificationCircle;
            beamsTreeViewProvider.ImageResourceName = "pack://application:,,,/DalneTro.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Beams64x64.png";
            // Thirteenth and last node this method adds. Beams come after conduits in TreeNodes
            // and therefore also in each refresh pass.
            this.TreeNodes.Add(beamsTreeViewProvider);
            #endregion Beams
            // One image refresh after every node is in TreeNodes, so all tabs get their images
            // without waiting for a property change. Moving this call earlier would skip the nodes
            // added after it. Passing nulls is fine because the handler reads neither argument.
            this.SettingsChangeed(null, null);

        }

        /// <summary>
        /// Runs on every PropertyChanged from the configuration, whatever property changed, and
        /// refreshes every tab of every node. Neither sender nor e is read. Each tab's
        /// RefreshTabImages is looked up by name through reflection and called with the current
        /// SAS. The method must therefore be public and take one parameter that accepts a
        /// ConfigurationVM. Renaming or making it non-public disables the refresh with no error.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            // Neither catch logs or rethrows. Ordinary exceptions from a refresh therefore never
            // reach the caller, including whatever raised PropertyChanged on the configuration.
            try
            {
                // The outer catch ends the whole pass on a failure outside a single tab's call,
                // for example InvalidOperationException when TreeNodes or a tab collection is
                // modified during enumeration. Tabs not yet visited then keep their previous
                // images.
                foreach (var treeProv in this.TreeNodes)
                {
                    // Thirteen nodes holding one, two and then three tabs each give 36 reflective
                    // lookups per property change. The count grows with every tab added in
                    // InitTabs.
                    foreach (var tabProv in treeProv.TabsProvider)
                    {
                        // Per-tab guard. A tab without the method makes GetMethod return null, so
                        // Invoke throws NullReferenceException. Several public overloads make
                        // GetMethod throw AmbiguousMatchException. A wrong parameter count or type
                        // throws from Invoke. An exception inside the method arrives wrapped in
                        // TargetInvocationException. All of these are swallowed here so the
                        // remaining tabs still get refreshed.
                        try
                        {
                            // GetMethod with only a name searches public instance and static
                            // methods on the tab's runtime type, inherited ones included. SAS is
                            // read anew for each tab, so the tabs in one pass receive whatever
                            // object SAS holds when each is reached.
                            tabProv.GetType().GetMethod("RefreshTabImages").Invoke(tabProv, new object[] { this.SAS });
                        }
                        catch
                        { }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Publishes the object returned by CollectCurrentConfiguration, which is the instance the
        /// tabs edit. Nothing here waits for or checks what subscribers do with it.
        /// </summary>
        public override void SaveConfig()
        {
            // Prism returns a single event instance for this closed generic type, so only
            // subscribers of RepositorySaveEvent<ConfigurationVM> get the payload. With no
            // subscriber, Publish has no effect, and nothing reports that the save went nowhere.
            _eventAggregator.GetEvent<RepositorySaveEvent<ConfigurationVM>>().Publish(this.CollectCurrentConfiguration());
        }
        /// <summary>
        /// Same payload as SaveConfig; only the event type differs, so subscribers alone decide how
        /// save-as differs from save.
        /// </summary>
        public override void SaveAsConfig()
        {
            // Subscribers that use Prism's default publisher-thread option run inside this call,
            // before SaveAsConfig returns.
            _eventAggregator.GetEvent<RepositorySaveAsEvent<ConfigurationVM>>().Publish(this.CollectCurrentConfiguration());
        }

        /// <summary>
        /// Carries the whole configuration rather than just a name. Nothing here checks the result.
        /// </summary>
        public override void RenameConfig()
        {
            // The payload is the live configuration. If a subscriber sets a property on it and
            // ConfigurationVM raises PropertyChanged for that property, SettingsChangeed runs a
            // full image refresh.
            _eventAggregator.GetEvent<RepositoryRenameEvent<ConfigurationVM>>().Publish(this.CollectCurrentConfiguration());
        }

        /// <summary>
        /// Hands out what _sas holds as is; nothing here clones, validates or snapshots it.
        /// </summary>
        public ConfigurationVM CollectCurrentConfiguration()
        {
            // All three publish methods go through this method. A change here changes the payload
            // of save, save-as and rename alike.
            return this._sas;
        }
    }
}
