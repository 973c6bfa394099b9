/*
 * Exposes the application-scoped AppGUID setting through one shared, synchronized Settings
 * instance.
 */
namespace WebAccessCNC.DeviceSetting.Properties
{
    /// <summary>
    /// 應用程式設定：AppGUID 為單一執行個體 Mutex 的名稱
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application-scoped, so it is read-only at run time; the default applies when the config
        /// file gives no value.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("cfc789d2-f63b-472f-a1f3-2cf1a3b1a9f0")]
        public string AppGUID
        {
            get { return (string)this["AppGUID"]; }
        }
    }
}
