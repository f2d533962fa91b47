// Stand-in for Plugin.Settings (Xam.Plugins.Settings, app settings kept across starts), which no registry
// serves. CrossSettings.Current keeps its values in a JSON file in the user's application-data folder
// (chart/settings.json), read at first use and written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Only the string and decimal overloads exist here. Plugin.Settings also has overloads for
    /// bool, int, long, double and other types, each with an optional file name.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        decimal GetValueOrDefault(string key, decimal defaultValue);
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, decimal value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static readonly Lazy<ISettings> settings = new Lazy<ISettings>(() => new FileSettings(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "chart", "settings.json")));

        public static ISettings Current => settings.Value;
    }

    internal class FileSettings : ISettings
    {
        readonly string path;
        readonly Dictionary<string, string> values;

        public FileSettings(string path)
        {
            this.path = path;
            values = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public string GetValueOrDefault(string key, string defaultValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public decimal GetValueOrDefault(string key, decimal defaultValue)
        {
            var value = GetValueOrDefault(key, (string)null);
            return value == null ? defaultValue : decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        public bool AddOrUpdateValue(string key, decimal value)
        {
            return AddOrUpdateValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            lock (values)
            {
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
            return true;
        }
    }
}
