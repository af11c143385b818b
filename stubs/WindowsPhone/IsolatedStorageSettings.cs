// Stands in for the phone's System.IO.IsolatedStorage.IsolatedStorageSettings: key/value pairs kept in
// a file of the app's isolated store, written on every change, so a value survives a restart.
using System.Collections.Generic;
using System.Globalization;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private const string FileName = "ApplicationSettings.txt";
        private static IsolatedStorageSettings applicationSettings;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return applicationSettings ?? (applicationSettings = Load()); }
        }

        public object this[string key]
        {
            get { return values[key]; }
            // Each set and each Remove rewrites the file at once, whereas the phone's settings
            // write only on Save or when the app closes.
            set
            {
                values[key] = value;
                Save();
            }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            var removed = values.Remove(key);
            Save();
            return removed;
        }

        private static IsolatedStorageSettings Load()
        {
            var settings = new IsolatedStorageSettings();
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(FileName))
                {
                    using (var reader = new StreamReader(store.OpenFile(FileName, FileMode.Open)))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // key, type and value, tab-separated
                            var parts = line.Split('\t');
                            // Values come back through Convert.ChangeType, so only types it can
                            // parse from text survive a restart here.
                            settings.values[parts[0]] = Convert.ChangeType(parts[2], Type.GetType(parts[1]), CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            return settings;
        }

        private void Save()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var writer = new StreamWriter(store.OpenFile(FileName, FileMode.Create)))
            {
                foreach (var pair in values)
                {
                    writer.WriteLine(string.Join("\t", pair.Key, pair.Value.GetType().FullName,
                        Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}
