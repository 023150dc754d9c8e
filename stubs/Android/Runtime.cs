// Stand-in for Mono.Android's runtime and the app's packaged resources: the device hook the host
// example implements, and the Resources class that reads the app's own values files and the
// constants of its Resource designer class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Nothing to update here: the designer constants are the ids.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.App
{
    /// <summary>
    /// The phone's part, done by the host example: the UI thread, the activities it starts and
    /// finishes, other apps' intents, toasts and dialogs.
    /// </summary>
    public interface IDevice
    {
        bool IsUiThread { get; }
        void Post(Action action);
        void StartActivity(Content.Context from, Content.Intent intent);
        void Finish(Activity activity);
        void Toast(string text);
        void Show(Dialog dialog);
        void Dismiss(Dialog dialog);
    }
}

namespace Android
{
    /// <summary>Ids of the framework's own resources.</summary>
    public static class Resource
    {
        public static class Color
        {
            public const int White = 17170443;
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources: names come from the constants of its Resource class, values from its
    /// Resources/values files, layouts from Resources/layout.
    /// </summary>
    public class Resources
    {
        private readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly string directory;

        public Resources(Assembly app, string appDirectory)
        {
            directory = appDirectory;
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedTypes().Any(n => n.Name == "Layout"));
            foreach (var kind in resource.GetNestedTypes())
                names[kind.Name] = kind.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.IsLiteral)
                    .GroupBy(f => (int)f.GetRawConstantValue())
                    .ToDictionary(g => g.Key, g => g.First().Name);
            foreach (var file in Directory.GetFiles(System.IO.Path.Combine(directory, "Resources", "values"), "*.xml"))
                foreach (var element in XDocument.Load(file).Root.Elements().Where(e => e.Attribute("name") != null))
                    values[((string)element.Attribute("type") ?? element.Name.LocalName) + "/" + element.Attribute("name").Value] = element.Value;
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, Density = 3f };

        /// <summary>The constant's name for an id of the given kind (Id, Layout, String, …), or null.</summary>
        public string NameOf(string kind, int id) =>
            names.TryGetValue(kind, out var ids) && ids.TryGetValue(id, out var name) ? name : null;

        internal int IdOf(string kind, string name) =>
            names[kind].First(p => p.Value == name).Key;

        private string Value(string type, string kind, int id)
        {
            string name = NameOf(kind, id);
            if (name == null || !values.TryGetValue(type + "/" + name, out var value))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return value;
        }

        public string GetString(int id) => Value("string", "String", id).Replace("\\n", "\n").Replace("\\'", "'");

        public Color GetColor(int id) =>
            id == Android.Resource.Color.White ? Color.White : Color.ParseColor(Value("color", "Color", id));

        public Drawable GetDrawable(int id) =>
            new Drawable(NameOf("Drawable", id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x")));

        public void GetValue(int id, TypedValue outValue, bool resolveRefs)
        {
            outValue.Float = float.Parse(Value("dimen", "Dimension", id), CultureInfo.InvariantCulture);
        }

        internal string ExpandText(string text) =>
            text.StartsWith("@string/") ? GetString(IdOf("String", text.Substring(8))) : text;

        internal XElement Layout(int id) =>
            XDocument.Load(System.IO.Path.Combine(directory, "Resources", "layout", NameOf("Layout", id) + ".xml")).Root;

        internal XElement Manifest() =>
            XDocument.Load(System.IO.Path.Combine(directory, "Properties", "AndroidManifest.xml")).Root;

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
