/*
 * Creates and discards one object from each of several WPF libraries, plus one telemetry event, so
 * the runtime loads those assemblies and constructs those types when Load runs rather than at
 * their first real use.
 */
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
    public static class Preloader
    {
        public static void Load()
        {
            // Two imported namespaces each declare a WpfStylesPreload, so both are written with
            // full namespaces to keep the references unambiguous.
            _ = new DalneTro.Wpf.Extensions.WpfStylesPreload();

            _ = new DalneTro.Wpf.Styles.WpfStylesPreload();

            _ = new DalneTro.Wpf.Controls.Preload();
            _ = new DalneTro.Wpf.Common.Preload();
            _ = new IntegerUpDown();

            _ = new TextChangedBehavior();

            _ = new HelpItem();
            _ = new PlaySoundAction();

            // The created event is discarded; only the act of building it matters here.
            _ = TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
