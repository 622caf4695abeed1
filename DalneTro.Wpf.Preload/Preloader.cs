using DalneTro.DataAnalytics;
using DalneTro.HelpWindow.ToolTipModlessWindow;
using DalneTro.TreeListViewControl.TreeListViewCustom;
using DalneTro.Wpf.Common;
using DalneTro.Wpf.Controls;
using DalneTro.Wpf.Extensions;
using DalneTro.Wpf.Styles;
using Ac.WpfControls;
using DalneTro.Microsoft.Xaml.Behaviors.Media;
namespace DalneTro.Wpf.Preload
{
    /// <summary>
    /// Touching one type from each shared library forces its assembly to load at startup, so later
    /// screens avoid that delay.
    /// </summary>
    public static class Preloader
    {
        /// <summary>
        /// Call once at application start.
        /// </summary>
        public static void Load()
        {
            var extensionStyles = new DalneTro.Wpf.Extensions.WpfStylesPreload();

            var commonStyles = new DalneTro.Wpf.Styles.WpfStylesPreload();

            var controls = new DalneTro.Wpf.Controls.Preload();
            var common = new DalneTro.Wpf.Common.Preload();
            var extensions1 = new IntegerUpDown();

            var extensions2 = new TextChangedBehavior();

            var extensions3 = new HelpItem();
            _ = new PlaySoundAction();

            // Only the call matters, to load the analytics assembly; the returned event is
            // discarded.
            _ = TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
