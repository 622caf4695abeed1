using System;
using System.IO;

namespace DalneTro.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public static class ConfigManagerCutOpening
    {
        /// <summary>
        /// The cut-opening configurations folder in the user's application data, made when missing.
        /// </summary>
        public static string GetCOConfigurationsFolderPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalneTro", "CutOpening", "Configurations");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
