/*
 * Holds the analyzer's settings behind one shared, synchronized Default instance, in the same way
 * as the other program's settings class. Read-only application-scoped values come from the
 * configuration. The user-scoped Language, SerialPortName and Frequency can be changed at run time
 * and kept per user. A property's key must match its name for the lookup to find the value.
 */
using System.Configuration;

namespace GalraDor.Sagittarius.RFAnalyze.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// The cast is needed because Synchronized returns the settings base type; the wrapper
        /// serializes access from several threads.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("RFAnalyze")]
        public string SoftwareName
        {
            get { return (string)this["SoftwareName"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string SerialPortName
        {
            get { return (string)this["SerialPortName"]; }
            set { this["SerialPortName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("434 Mhz")]
        public string Frequency
        {
            // Frequency is kept as text with its unit, "434 Mhz" by default; nothing in this class
            // parses it into a number.
            get { return (string)this["Frequency"]; }
            set { this["Frequency"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string OEM_Company1_Name
        {
            get { return (string)this["OEM_Company1_Name"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("about:blank")]
        public string OEM_Company1_WebSite
        {
            get { return (string)this["OEM_Company1_WebSite"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string OEM_Company2_Name
        {
            get { return (string)this["OEM_Company2_Name"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("about:blank")]
        public string OEM_Company2_WebSite
        {
            get { return (string)this["OEM_Company2_WebSite"]; }
        }
    }
}
