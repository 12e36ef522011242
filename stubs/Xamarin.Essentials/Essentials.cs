// Stand-in for the Xamarin.Essentials package, in place of the served one (whose netstandard build throws for these):
// called members only. Preferences are stored for real in preferences.json under the local application-data folder;
// VersionTracking keeps its first-launch marker there; Launcher records what it was asked to open.
// Test-facing API:
//   Preferences.FilePath   settable; where preferences are kept (e.g. to use a fresh file)
//   Launcher.Opened        the URIs opened, in order
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    // Android start-up calls this; there is nothing to set up.
    public static class Platform
    {
        public static void Init(object activity, object bundle)
        {
        }
    }

    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    // The device's GPS: its position is what the host or a test sets (null: no fix yet).
    public static class Geolocation
    {
        public static Location DevicePosition { get; set; }

        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(DevicePosition);
        }
    }

    public static class Launcher
    {
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task<bool> CanOpenAsync(string uri)
        {
            Uri parsed;
            return Task.FromResult(Uri.TryCreate(uri, UriKind.Absolute, out parsed));
        }

        public static Task<bool> CanOpenAsync(Uri uri)
        {
            return Task.FromResult(uri != null && uri.IsAbsoluteUri);
        }

        // A text that is no absolute URI throws, as new Uri(text) does.
        public static Task OpenAsync(string uri)
        {
            return OpenAsync(new Uri(uri));
        }

        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }
            lock (Opened)
            {
                Opened.Add(uri);
            }
            return Task.CompletedTask;
        }
    }

    public static class Preferences
    {
        static readonly object gate = new object();

        public static string FilePath { get; set; } = Path.Combine(DataFolder(), "preferences.json");

        public static bool ContainsKey(string key)
        {
            lock (gate)
            {
                return Load().ContainsKey(key);
            }
        }

        public static void Remove(string key)
        {
            lock (gate)
            {
                var all = Load();
                if (all.Remove(key))
                {
                    Write(all);
                }
            }
        }

        public static void Clear()
        {
            lock (gate)
            {
                Write(new Dictionary<string, string>());
            }
        }

        public static string Get(string key, string defaultValue)
        {
            return Read(key) ?? defaultValue;
        }

        // A named store of its own: its keys never meet the default store's.
        public static string Get(string key, string defaultValue, string sharedName)
        {
            return Get(sharedName + "/" + key, defaultValue);
        }

        public static void Set(string key, string value, string sharedName)
        {
            Set(sharedName + "/" + key, value);
        }

        public static void Remove(string key, string sharedName)
        {
            Remove(sharedName + "/" + key);
        }

        public static bool Get(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Read(key), out value) ? value : defaultValue;
        }

        public static int Get(string key, int defaultValue)
        {
            int value;
            return int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static long Get(string key, long defaultValue)
        {
            long value;
            return long.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static double Get(string key, double defaultValue)
        {
            double value;
            return double.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static DateTime Get(string key, DateTime defaultValue)
        {
            long value;
            return long.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? DateTime.FromBinary(value) : defaultValue;
        }

        public static void Set(string key, string value)
        {
            Store(key, value);
        }

        public static void Set(string key, bool value)
        {
            Store(key, value.ToString());
        }

        public static void Set(string key, int value)
        {
            Store(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Set(string key, long value)
        {
            Store(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Set(string key, double value)
        {
            Store(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void Set(string key, DateTime value)
        {
            Store(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));
        }

        static string Read(string key)
        {
            lock (gate)
            {
                string value;
                return Load().TryGetValue(key, out value) ? value : null;
            }
        }

        // A null value removes the key.
        static void Store(string key, string value)
        {
            lock (gate)
            {
                var all = Load();
                if (value == null)
                {
                    all.Remove(key);
                }
                else
                {
                    all[key] = value;
                }
                Write(all);
            }
        }

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>();
        }

        static void Write(Dictionary<string, string> all)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var temp = FilePath + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(all, Formatting.Indented));
            if (File.Exists(FilePath))
            {
                File.Replace(temp, FilePath, null);
            }
            else
            {
                File.Move(temp, FilePath);
            }
        }

        static string DataFolder()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return string.IsNullOrEmpty(folder) ? AppContext.BaseDirectory : folder;
        }
    }

    // The first launch ever is the run in which Track() first finds no marker; it stays the first launch for the
    // rest of that run. Before Track() is called, it is the first launch while no run has been tracked.
    public static class VersionTracking
    {
        const string TrackedKey = "VersionTracking.Tracked";
        static bool? firstLaunchEver;

        public static bool IsFirstLaunchEver
        {
            get { return firstLaunchEver ?? !Preferences.ContainsKey(TrackedKey); }
        }

        public static void Track()
        {
            if (firstLaunchEver.HasValue)
            {
                return;
            }
            firstLaunchEver = !Preferences.ContainsKey(TrackedKey);
            Preferences.Set(TrackedKey, true);
        }
    }
}
