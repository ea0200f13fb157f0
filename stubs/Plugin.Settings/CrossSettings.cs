// Stand-in for Plugin.Settings (Xam.Plugins.Settings, not served by NuGet): the values are kept
// in a file of the device's data folder, so they survive a restart of the app.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        // The device names its data folder here before the app starts.
        public static string DataFolder { get; set; } = ".";

        public static ISettings Current { get; } = new FileSettings();

        class FileSettings : ISettings
        {
            string Path => System.IO.Path.Combine(DataFolder, "settings.xml");

            Dictionary<string, string> Read()
            {
                if (!File.Exists(Path))
                    return new Dictionary<string, string>();
                return XDocument.Load(Path).Root.Elements("value")
                    .ToDictionary(e => (string)e.Attribute("key"), e => e.Value);
            }

            public string GetValueOrDefault(string key, string defaultValue)
            {
                lock (this)
                    return Read().TryGetValue(key, out var value) ? value : defaultValue;
            }

            public bool AddOrUpdateValue(string key, string value)
            {
                lock (this)
                {
                    var values = Read();
                    values[key] = value;
                    Directory.CreateDirectory(DataFolder);
                    new XDocument(new XElement("settings", values.Select(v =>
                        new XElement("value", new XAttribute("key", v.Key), v.Value)))).Save(Path);
                    return true;
                }
            }
        }
    }
}
