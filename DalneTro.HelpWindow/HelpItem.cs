namespace DalneTro.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// An entry of the help window.
    /// </summary>
    public class HelpItem
    {
    }
}
