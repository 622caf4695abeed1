// Stand-in for the analytics service, which is not rebuilt: the tracker records nothing.
using System.Windows;

namespace DalneTro.DataAnalytics
{
    public class UiTelemetryTracker
    {
        public static UiTelemetryTracker Init(Window window, string name, bool enabled)
        {
            return new UiTelemetryTracker();
        }

        public void AttachElementTracking()
        {
        }
    }
}
