// Stand-in for Xam.Plugins.Settings (Plugin.Settings), which no registry here serves: CrossSettings.Current and
// the ISettings members that Myapp.Helpers.Settings calls, kept in a JSON file in the app's data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    class FileSettings : ISettings
    {
        static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Settings.json"); }
        }

        static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        }

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            string text;
            return Load().TryGetValue(key, out text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            var values = Load();
            values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
            return true;
        }
    }
}
