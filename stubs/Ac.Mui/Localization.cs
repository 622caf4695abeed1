// Stand-in for the Ac.Mui localization library, which no registry serves: an assembly's texts for
// a culture are a flat JSON object in "<assembly name>.<culture name>.json" beside that assembly.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Ac.Mui
{
    public static class Localization
    {
        /// <summary>
        /// The two-letter language of the current UI culture.
        /// </summary>
        public static string Language => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        /// <summary>
        /// Looks in the calling assembly's texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), mlCode, defaultValue);
        }

        public static string GetString(Assembly assembly, string mlCode, string defaultValue)
        {
            return GetString(assembly, mlCode, defaultValue, CultureInfo.CurrentUICulture.Name);
        }

        /// <summary>
        /// forcedCulture "" is the invariant culture, which has no texts.
        /// </summary>
        public static string GetString(Assembly assembly, string mlCode, string defaultValue, string forcedCulture)
        {
            return Find(assembly, mlCode, forcedCulture) ?? defaultValue;
        }

        /// <summary>
        /// Formats the text found, or the name itself where none is found.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            return string.Format(Find(assembly, name, CultureInfo.CurrentUICulture.Name) ?? name, arguments);
        }

        /// <summary>
        /// Sets the text of the container and of every control inside it from the texts of the
        /// container type's assembly, found under each control's Name.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            SetControlText(container, container.GetType().Assembly);
        }

        private static void SetControlText(Control control, Assembly assembly)
        {
            control.Text = Find(assembly, control.Name, CultureInfo.CurrentUICulture.Name) ?? control.Text;
            foreach (Control child in control.Controls)
            {
                SetControlText(child, assembly);
            }
        }

        private static string Find(Assembly assembly, string code, string culture)
        {
            if (string.IsNullOrEmpty(culture) || string.IsNullOrEmpty(code))
            {
                return null;
            }
            string path = Path.Combine(Path.GetDirectoryName(assembly.Location), assembly.GetName().Name + "." + culture + ".json");
            if (!File.Exists(path))
            {
                return null;
            }
            var texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path));
            return texts.TryGetValue(code, out string text) ? text : null;
        }
    }
}
