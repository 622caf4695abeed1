namespace DalneTro.Wpf.Styles;

/// <summary>
/// Se crea para que este ensamblado se cargue de antemano
/// </summary>
public class WpfStylesPreload
{
}
