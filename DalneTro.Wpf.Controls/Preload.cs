namespace DalneTro.Wpf.Controls
{
    /// <summary>
    /// Created so that this assembly loads ahead of use.
    /// </summary>
    public class Preload
    {
    }
}
