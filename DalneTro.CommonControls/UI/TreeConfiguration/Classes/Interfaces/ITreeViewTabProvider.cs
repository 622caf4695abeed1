namespace DalneTro.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of the configuration tree window.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; set; }
        string DisplayName { get; set; }
        string TabOutterImage { get; set; }
        string TabOutterToolTipImage { get; set; }
        string TelemetryName { get; set; }

        /// <summary>
        /// The settings that the tab shows.
        /// </summary>
        object Data { get; set; }

        bool ShowNotificationCircle { get; set; }
    }
}
