using System;
using System.Configuration;

namespace EleInvoicePrint
{
    /// <summary>
    /// Reads and writes the appSettings of the program's config file. The file is opened anew on
    /// each call, since under Mono ConfigurationManager.AppSettings stays stale after a save.
    /// </summary>
    public static class SystemConfigHelper
    {
        private static Configuration OpenConfig()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public static string GetConfigData(string key, string defaultValue)
        {
            KeyValueConfigurationElement element = OpenConfig().AppSettings.Settings[key];
            return element == null ? defaultValue : element.Value;
        }

        public static void WriteConfigData(string key, string value)
        {
            Configuration config = OpenConfig();
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
