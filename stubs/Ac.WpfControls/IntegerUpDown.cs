// Stand-in for the Ac.WpfControls library, which no registry serves.
namespace Ac.WpfControls
{
    /// <summary>
    /// An integer entry control.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
