// Stand-in for Android.Content, Android.Content.PM, Android.Content.Res and Android.Preferences
// (Mono.Android): contexts, intents, content values, assets and shared preferences kept in the
// app's data folder.
using Android.Content.Res;
using StandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Android.Content
{
    public class Context
    {
        public const string VibratorService = "vibrator";
        public const string PrintService = "print";

        public AssetManager Assets { get; } = new AssetManager();

        public object GetSystemService(string name)
        {
            if (name == VibratorService) return Host.Vibrator;
            if (name == PrintService) return new Android.Print.PrintManager();
            // Any other name gives null here, where Android returns its system service.
            return null;
        }
    }

    public class Intent
    {
        public Intent() { }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity the intent opens; null for an intent with no target.</summary>
        public Type Component { get; }

        public override string ToString() => "Intent { " + (Component?.FullName ?? "no target") + " }";
    }

    public class ContentValues
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void Put(string key, int value) => Values[key] = value;

        public void Put(string key, string value) => Values[key] = value;
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        void Apply();
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>One preferences file as JSON under shared_prefs/ in the app's data folder.</summary>
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string file;
        readonly Dictionary<string, JsonElement> values;
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();

        internal SharedPreferences(string file)
        {
            this.file = file;
            values = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file))
                : new Dictionary<string, JsonElement>();
        }

        public int GetInt(string key, int defValue)
        {
            // A key stored as a boolean makes GetInt32 throw InvalidOperationException, where
            // Android throws ClassCastException.
            lock (values) return values.TryGetValue(key, out JsonElement v) ? v.GetInt32() : defValue;
        }

        public bool GetBoolean(string key, bool defValue)
        {
            lock (values) return values.TryGetValue(key, out JsonElement v) ? v.GetBoolean() : defValue;
        }

        /// <summary>
        /// Every Edit returns this same object, so all editors share one pending map, and any Apply
        /// stores what other editors put; Android gives a new editor on each call.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            lock (values) pending[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutBoolean(string key, bool value)
        {
            lock (values) pending[key] = value;
            return this;
        }

        /// <summary>The new values are read at once, and written to the file.</summary>
        public void Apply()
        {
            lock (values)
            {
                // This Apply writes the file before it returns; Android's Apply writes it in the
                // background.
                foreach (KeyValuePair<string, object> p in pending) values[p.Key] = JsonSerializer.SerializeToElement(p.Value);
                pending.Clear();
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonSerializer.Serialize(values));
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
    /// <summary>The app's assets: the Assets folder its build copied beside it.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(Host.AppDir, "Assets", fileName));
        }
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            string file = Path.Combine(Host.DataDir, "shared_prefs", "default_preferences.json");
            lock (open)
            {
                if (!open.TryGetValue(file, out SharedPreferences prefs)) open[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }

        /// <summary>Drops the files read so far, as a restart of the app does; StandIn.Host calls it.</summary>
        internal static void Forget()
        {
            lock (open) open.Clear();
        }
    }
}
