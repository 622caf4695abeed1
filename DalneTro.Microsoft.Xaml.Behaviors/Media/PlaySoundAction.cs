namespace DalneTro.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
