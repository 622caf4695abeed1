// Stand-in for the analytics service, which is not rebuilt: its events only hold their values.
namespace DalneTro.DataAnalytics
{
    /// <summary>
    /// An analytics event.
    /// </summary>
    public class TelemetryEvent
    {
        private TelemetryEvent(string name, string category, int value)
        {
            Name = name;
            Category = category;
            Value = value;
        }

        public string Name { get; }
        public string Category { get; }
        public int Value { get; }

        public static TelemetryEvent Create(string name, string category, int value)
        {
            return new TelemetryEvent(name, category, value);
        }
    }
}
