using System;
using System.Configuration;
using System.IO.Ports;

namespace TrayRennoRex
{
    /// <summary>
    /// Reads and writes the appSettings of the program's .config file (App.config in the source).
    /// </summary>
    class AppConfig
    {
        /// <summary>
        /// Null where the key is absent.
        /// </summary>
        public static String GetAppConfigStr(String key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 0 where the key is absent or not a number.
        /// </summary>
        public static int GetAppConfigInt(String key)
        {
            int value;
            int.TryParse(GetAppConfigStr(key), out value);
            return value;
        }

        /// <summary>
        /// Writes the port's name and baud rate to the .config file, so the next start opens the
        /// same port.
        /// </summary>
        public static void SaveAppConfig(SerialPort port)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = config.AppSettings.Settings;
            settings.Remove("PORT_PORTNAME");
            settings.Add("PORT_PORTNAME", port.PortName);
            settings.Remove("PORT_BAUDRATE");
            settings.Add("PORT_BAUDRATE", port.BaudRate.ToString());
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
