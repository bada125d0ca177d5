namespace Obletro.Properties
{
    /// <summary>
    /// The program's settings, read from Obletro.exe.config, in the form the settings designer
    /// gives.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|/DatabaseBelvarex.db")]
        public string DatabaseBelvarexConnectionString
        {
            get { return ((string)(this["DatabaseBelvarexConnectionString"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/")]
        public string orderSite
        {
            get { return ((string)(this["orderSite"])); }
        }
    }
}
