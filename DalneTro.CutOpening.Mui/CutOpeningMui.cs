using System.Reflection;

namespace DalneTro.CutOpening.Mui
{
    /// <summary>
    /// Provides culture-specific resources for the application.
    /// </summary>
    /// <remarks>This class is automatically generated and intended for use with the application Json
    /// generator which loads localized strings from Json files. Do not modify its contents directly, as changes may
    /// be overwritten the next time the file is Generated.
    /// Each method corresponds to a localized resource key defined in the application's resource dictionaries. Use these
    /// methods to retrieve culture-specific values for use in the UI or to the Dev code.</remarks>
    public static class CutOpeningMui
    {

        /// <summary>
        /// Current Language: es-ES .
        /// <br />
        /// Spanish XX
        /// <br />
        /// Source: (DalneTro.CutOpening.Mui)././CutOpening.Mui.es-ES.json        /// </summary>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "" )
        {
           
            // NoInlining keeps this method in its own stack frame, so GetExecutingAssembly names
            // this assembly rather than the assembly of an inlining caller; the same holds for
            // GetStringEn.
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }

        /// <summary>
        /// FORCED TO RETURN in English  (By Dev Code) .
        /// <br />
        ///  XX
        /// <br />
        /// Source: (DalneTro.CutOpening.Mui)././CutOpening.Mui.en-US.json 
        /// <br />
        /// *** This method in this class How and When is generated (Do_Not_Translate_XX.json) ***
        ///  
        /// </summary>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetStringEn(string mlCode, string defaultValue = "", bool useMlAsDefault = true)
        {
            // With useMlAsDefault set, a null, empty or whitespace defaultValue becomes mlCode, so
            // GetStringEn("Save") falls back to "Save". Otherwise defaultValue is passed on
            // unchanged.
            defaultValue = useMlAsDefault
                ? string.IsNullOrWhiteSpace(defaultValue) ? mlCode : defaultValue
                : defaultValue;            

            // This is the same lookup as GetString, with an explicit forcedCulture argument added.
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, /*forcedCulture:*/ "");
        }

    }
}
