/*
 * Translates property group names for display: outside English, three known group names map to
 * localized labels, and any other name comes back unchanged.
 */
using Ac.Mui;

namespace DalneTro.Revit.Extentions.Common.Controls {
    public class ListViewFieldsTranslation {
        public static string TranslateGroupField(string value) {
            // Under "en" every value, even null, is returned untouched.
            switch (Localization.Language) {
                case "en":
                    return value;
                default:
                    // Matches are exact and case-sensitive: "Other" yields the labelOther string,
                    // while "other" reaches the final return unchanged.
                    if (value == "Identity Data") {
                        return Localization.GetString("labelIdentityData", "Identity Data.");
                    }
                    if (value == "Other") {
                        return Localization.GetString("labelOther", "Other.");
                    }
                    if (value == "Graphics") {
                        return Localization.GetString("labelGraphics", "Graphics.");
                    }
                    break;
            }
            return value;
        }
    }
}
