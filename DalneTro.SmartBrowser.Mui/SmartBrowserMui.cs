/*
 * Forwards localized string lookups to Localization, passing this assembly so its resources are
 * searched, and forwards control text updates unchanged.
 */
using Ac.Mui;

using System.Reflection;
using System.Runtime.CompilerServices;

namespace DalneTro.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining keeps GetExecutingAssembly reporting this assembly even when called from another
    /// assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        return Localization.GetString(Assembly.GetExecutingAssembly(), name, arguments);
    }
    
    /// <summary>
    /// Unlike the lookups, passes no assembly.
    /// </summary>
    public static void SetControlsText(System.Windows.Forms.Control container)
    {
        Localization.SetControlsText(container);
    }
}

public class SmartBrowserMuiHack;
