namespace DalneTro.Wpf.Common
{
    /// <summary>
    /// Created so that this assembly loads ahead of use.
    /// </summary>
    public class Preload
    {
    }
}
