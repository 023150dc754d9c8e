// Stand-in for Mono.Android's Context, Intent, Bundle, preferences, package manager and the small
// value types (Uri, Color, Typeface, Drawable, DisplayMetrics, TypedValue) the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        private static IDevice currentDevice;
        private static Resources resources;
        private static string dataDirectory;

        /// <summary>The device and the app's resources, set up by the host before the app starts.</summary>
        public static void Setup(IDevice device, Resources appResources, string appDataDirectory)
        {
            currentDevice = device;
            resources = appResources;
            dataDirectory = appDataDirectory;
        }

        public Context() { Device = currentDevice; }

        /// <summary>The device this context was made on.</summary>
        internal IDevice Device { get; }

        internal static string DataDirectory => dataDirectory;

        public virtual Resources Resources => resources;

        public string PackageName => Resources.Manifest().Attribute("package").Value;

        public PackageManager PackageManager => new PackageManager(Resources);

        /// <summary>
        /// Gives the context itself, unlike Android, where an activity's base context is a separate
        /// context it wraps.
        /// </summary>
        public Context BaseContext => this;

        public virtual void StartActivity(Intent intent) => Device.StartActivity(this, intent);

    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// The package context is ignored and only the class is kept; Android takes the package
        /// name from it.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        /// <summary>The app's activity class this intent starts, or null for another app's action.</summary>
        public Type Component { get; }
        public string Action { get; }
        public Android.Net.Uri Data { get; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public bool GetBooleanExtra(string name, bool defaultValue) => extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    /// <summary>Preferences kept as name=value lines in a file under the app's data folder.</summary>
    internal class FilePreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string file;
        private readonly Dictionary<string, string> entries;

        public FilePreferences(string file)
        {
            this.file = file;
            entries = File.Exists(file)
                ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        public bool GetBoolean(string key, bool defValue) => entries.TryGetValue(key, out var v) ? bool.Parse(v) : defValue;

        /// <summary>
        /// The editor is the same object, so a put is seen by getters before Commit, unlike
        /// Android, where edits show only after commit or apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutBoolean(string key, bool value) { entries[key] = value.ToString(); return this; }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, entries.Select(p => p.Key + "=" + p.Value));
            return true;
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>
        /// Each call builds a new object that rereads the file, so uncommitted edits in one are not
        /// seen by another; Android returns one shared instance per file.
        /// </summary>
        public static Content.ISharedPreferences GetDefaultSharedPreferences(Content.Context context) =>
            new Content.FilePreferences(Path.Combine(Content.Context.DataDirectory, "shared_prefs", context.PackageName + "_preferences"));
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
        None = 0
    }

    public class PackageInfo
    {
        public string VersionName { get; internal set; }
    }

    /// <summary>Knows the one package installed: the app, as its AndroidManifest.xml describes it.</summary>
    public class PackageManager
    {
        private readonly Resources resources;

        internal PackageManager(Resources resources) { this.resources = resources; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = resources.Manifest();
            if (manifest.Attribute("package").Value != packageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { VersionName = manifest.Attributes().First(a => a.Name.LocalName == "versionName").Value };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
        public int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
    }

    public class Handler : Java.Lang.Object
    {
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { Argb = argb; }

        public int Argb { get; }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color ParseColor(string colorString)
        {
            string hex = colorString.TrimStart('#');
            // Only six or eight hex digits are read; color names, which Android accepts, throw
            // FormatException here.
            return new Color(unchecked((int)uint.Parse(hex.Length == 6 ? "FF" + hex : hex, NumberStyles.HexNumber)));
        }

        public override string ToString() => "#" + Argb.ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string familyName) { FamilyName = familyName; }

        public string FamilyName { get; }

        /// <summary>
        /// The style is ignored; Android applies it to the family.
        /// </summary>
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName);
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A placeholder that knows only its resource name (or the url it was loaded from).</summary>
    public class Drawable : Java.Lang.Object
    {
        public Drawable(string name) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public float Density { get; set; }
    }

    public class TypedValue : Java.Lang.Object
    {
        public float Float { get; set; }
    }
}
