// Stand-in for Mono.Android's views: a View keeps its state (id, visibility, layout parameters,
// colour, padding, children) and fires Click on a tap; LayoutInflater builds a view per element of
// the app's own layout files; ObjectAnimator sets the end value.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17
    }

    public enum WindowFeatures
    {
        NoTitle = 1
    }

    public class View : Java.Lang.Object
    {
        private IOnClickListener clickListener;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public Color BackgroundColor { get; private set; }

        public event EventHandler Click;

        public void SetOnClickListener(IOnClickListener listener) => clickListener = listener;

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public void SetPadding(int left, int top, int right, int bottom) { }

        /// <summary>A tap: fires Click and the click listener.</summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            return Click != null || clickListener != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        public interface IOnClickListener
        {
            void OnClick(View v);
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        /// <summary>
        /// Android throws when the child already has a parent; this stub adds it again without a
        /// check.
        /// </summary>
        public void AddView(View child) => children.Add(child);

        public void RemoveAllViews() => children.Clear();

        internal int IndexOfChild(View child) => children.IndexOf(child);

        internal override View Find(int id) =>
            base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int TopMargin { get; set; }
        }
    }

    public class Window : Java.Lang.Object
    {
        public Window(Context context) { DecorView = new Widget.FrameLayout(context); }

        /// <summary>The root the content view goes into.</summary>
        public ViewGroup DecorView { get; }

        public void SetGravity(GravityFlags gravity) { }

        /// <summary>
        /// Android throws once content has been added and does not always return true; this stub
        /// ignores the feature and always returns true.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    /// <summary>Builds views from the app's layout files.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly Dictionary<string, Type> ViewTypes = typeof(View).Assembly.GetTypes()
            .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
            .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
        private readonly Context context;

        private LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(context.Resources.Layout(resource));
            // Android returns the root when the view is attached to it; this stub returns the
            // inflated view either way.
            if (root != null && attachToRoot)
                root.AddView(view);
            return view;
        }

        private View Create(XElement element)
        {
            string name = element.Name.LocalName.Split('.').Last();
            var view = (View)Activator.CreateInstance(ViewTypes[name], context);
            string id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                view.Id = context.Resources.IdOf("Id", id.Substring(id.IndexOf('/') + 1));
            if ((string)element.Attribute(AndroidNs + "visibility") == "gone")
                view.Visibility = ViewStates.Gone;
            string text = (string)element.Attribute(AndroidNs + "text");
            if (text != null && view is Widget.TextView textView)
                textView.Text = context.Resources.ExpandText(text);
            string src = (string)element.Attribute(AndroidNs + "src");
            if (src != null && view is Widget.ImageView image)
                image.SetImageDrawable(new Graphics.Drawables.Drawable(src.Substring(src.IndexOf('/') + 1)));
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child));
            return view;
        }
    }
}

namespace Android.Views.Animations
{
    public interface ITimeInterpolator
    {
    }

    public class DecelerateInterpolator : Java.Lang.Object, ITimeInterpolator
    {
    }
}

namespace Android.Animation
{
    /// <summary>Animates nothing: Start sets the property to the last value at once.</summary>
    public class ObjectAnimator : Java.Lang.Object
    {
        private readonly Java.Lang.Object target;
        private readonly string propertyName;
        private readonly int[] values;

        private ObjectAnimator(Java.Lang.Object target, string propertyName, int[] values)
        {
            this.target = target;
            this.propertyName = propertyName;
            this.values = values;
        }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) =>
            new ObjectAnimator(target, propertyName, values);

        public ObjectAnimator SetDuration(long duration) => this;

        public void SetInterpolator(Views.Animations.ITimeInterpolator value) { }

        public void Start()
        {
            string property = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            target.GetType().GetProperty(property).SetValue(target, values[values.Length - 1]);
        }
    }
}
