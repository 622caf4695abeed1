using System.Collections.Generic;

namespace DalneTro.Wpf.Styles;
/// <summary>
/// Contiene todas las resource necesarias para los temas
/// </summary>
class AvailableThemeResources
{
    /// <summary>
    /// Recursos genéricos que se aplican a todos los temas
    /// </summary>
    public IThemeResources? CommonResources { get; set; }

    /// <summary>
    /// Diccionario con los recursos para cada tema
    /// </summary>
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

    /// <summary>
    /// Constructor
    /// </summary>
    public AvailableThemeResources()
    {
        // Set here so a new instance always has common resources, though the public setter can
        // still replace them with null.
        CommonResources = new CommonTheme();
        // Add throws if a key repeats, so each theme type is registered only once.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
