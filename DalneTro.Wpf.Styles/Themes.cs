namespace DalneTro.Wpf.Styles;

/// <summary>
/// Los recursos de un tema
/// </summary>
public interface IThemeResources
{
}

/// <summary>
/// Los temas disponibles
/// </summary>
public enum ThemeType
{
    Light,
    Dark
}

/// <summary>
/// Recursos comunes a todos los temas
/// </summary>
public class CommonTheme : IThemeResources
{
}

/// <summary>
/// Recursos del tema claro
/// </summary>
public class LightTheme : IThemeResources
{
}

/// <summary>
/// Recursos del tema oscuro
/// </summary>
public class DarkTheme : IThemeResources
{
}
