namespace DalneTro.Wpf.Extensions
{
    /// <summary>
    /// Created so that this assembly loads ahead of use.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
