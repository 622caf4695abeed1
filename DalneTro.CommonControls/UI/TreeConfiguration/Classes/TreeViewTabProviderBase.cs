using DalneTro.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace DalneTro.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderBase : ITreeViewTabProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string TabOutterImage { get; set; }
        public string TabOutterToolTipImage { get; set; }
        public string TelemetryName { get; set; }
        public object Data { get; set; }
        public bool ShowNotificationCircle { get; set; }
    }
}
