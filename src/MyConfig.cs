/*
 * Reads and writes appSettings entries of an exe configuration file. Most writers open the file at
 * ConfigPath, change a key through ADUSS or directly, save only modified parts, then refresh the
 * appSettings section so the running application's cached settings reload. GetAppSetting reads
 * that cached section, while UpdateAppConfig and GetAppConfig always open the executable's own
 * config. A key whose value is wanted later must exist before select or set is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;

namespace Li.CreateFile
{
    public class MyConfig
    {
        /// <summary>
        /// Defaults lazily to the executable path. Setting it to null or empty falls back to that
        /// path again on the next read.
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                if (string.IsNullOrEmpty(_ConfigPath))
                {
                    _ConfigPath = Application.ExecutablePath;
                }
                return _ConfigPath;
            }
            set
            {
                _ConfigPath = value;
            }
        }
        private static string _ConfigPath = string.Empty;

        /// <summary>
        /// Reads the running application's cached appSettings, not the file at ConfigPath. When
        /// ConfigPath is the executable path, the writers' RefreshSection lets a later read here
        /// see their change.
        /// </summary>
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Returns the stored value of the key read fresh from the file.
        /// </summary>
        public static string SelectAppSetting(string key, string value)
        {
            return ADUSS(MyConfigHandle.select, key, value);
        }
        /// <summary>
        /// Replaces the value by removing and then adding the key, so it also creates a missing
        /// key.
        /// </summary>
        public static void UpdateAppSetting(string key, string value)
        {

            ADUSS(MyConfigHandle.update, key, value);
        }
        /// <summary>
        /// Changes the value in place; like select, it throws NullReferenceException when the key
        /// is absent.
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {

            ADUSS(MyConfigHandle.set, key, value);
        }
        public static void AddAppSetiing(string key, string value)
        {

            ADUSS(MyConfigHandle.add, key, value);
        }
        /// <summary>
        /// Passes null as the value, which the del branch never reads.
        /// </summary>
        public static void DelAppSetting(string key)
        {
            ADUSS(MyConfigHandle.del, key, null);
        }
        /// <summary>
        /// Creates or replaces the key like update, but an empty key or empty value leaves the file
        /// untouched.
        /// </summary>
        public static void AutoCreateOrUpdate(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigPath);

            // The existence check reads the file opened from ConfigPath, so a key with an empty
            // value is replaced too.
            if (config.AppSettings.Settings[key] != null)
            {
                config.AppSettings.Settings.Remove(key);
            }
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
        /// <summary>
        /// 操作app.config文件的自定义函数
        /// </summary>
        /// <param name="handle">操作方式枚举类型</param>
        /// <param name="key">要操作的key</param>
        /// <param name="value">要操作的value</param>
        /// <returns>操作成功后返回的值</returns>
        public static string ADUSS(MyConfigHandle handle, string key, string value)
        {
            string tagStr = string.Empty;
            // An empty key returns the empty string without opening the file.
            if (string.IsNullOrEmpty(key))
            {
                return tagStr;
            }
            // Every branch but select ends in a save and refresh, including an unknown handle.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigPath);
            switch (handle)
            {
                case MyConfigHandle.add:
                    config.AppSettings.Settings.Add(key, value);
                    break;
                case MyConfigHandle.del:
                    config.AppSettings.Settings.Remove(key);
                    break;
                case MyConfigHandle.update:
                    config.AppSettings.Settings.Remove(key);
                    config.AppSettings.Settings.Add(key, value);
                    break;
                case MyConfigHandle.select:
                    // Throws NullReferenceException when the key is absent. Returns before the save,
                    // which under Mono drops an appSettings section that was read but not changed.
                    return config.AppSettings.Settings[key].Value;
                case MyConfigHandle.set:
                    config.AppSettings.Settings[key].Value = value;
                    break;
            }
            // 重新Save配置文件【以保证之后修改的节点内容是有效的！】
            config.Save(ConfigurationSaveMode.Modified);
            // 强制重新加载配置文件的节点【以强制读取最新的节点内容！】
            ConfigurationManager.RefreshSection("appSettings");

            // Every operation other than select returns the empty string here, so callers get a
            // stored value only from select.
            return tagStr;
        }


        /// <summary>
        /// Does the same create-or-replace as AutoCreateOrUpdate, but always on the executable's
        /// config and with no empty-value check. Keys are compared exactly and case-sensitively.
        /// </summary>
        public static void UpdateAppConfig(string newKey, string newValue)
        {

            string file = Application.ExecutablePath;

            Configuration config = ConfigurationManager.OpenExeConfiguration(file);

            bool exist = false;

            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            if (exist)
            {
                config.AppSettings.Settings.Remove(newKey);
            }
            config.AppSettings.Settings.Add(newKey, newValue);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Returns the value read fresh from the executable's config file, or null when no key
        /// matches exactly with case.
        /// </summary>
        public static string GetAppConfig(string strKey)
        {
            string file = Application.ExecutablePath;
            Configuration config = ConfigurationManager.OpenExeConfiguration(file);
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == strKey)
                {
                    return config.AppSettings.Settings[strKey].Value;
                }
            }
            return null;
        }
    }
}
