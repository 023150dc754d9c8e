// Stand-in for the support libraries' RecyclerView, CardView, Toolbar and SwipeRefreshLayout, and
// for Picasso: a RecyclerView creates and binds a holder per item, whose views become its children.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        private Adapter adapter;

        public RecyclerView(Context context) : base(context) { }

        public void SetLayoutManager(LayoutManager layout) { }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            adapter.RecyclerView = this;
            Bind();
        }

        public int GetChildAdapterPosition(View child) => IndexOfChild(child);

        private void Bind()
        {
            RemoveAllViews();
            for (int position = 0; position < adapter.ItemCount; position++)
            {
                // Every item gets a new holder at once, always with view type 0; RecyclerView
                // creates only the holders it shows, reuses them and asks the adapter for each
                // item's type.
                var holder = adapter.OnCreateViewHolder(this, 0);
                adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged() => RecyclerView?.Bind();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }

            public View ItemView { get; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }

        public bool Refreshing { get; set; }

        public event EventHandler Refresh;

        /// <summary>The user's pull: shows the indicator and asks for a refresh.</summary>
        public void PerformRefresh()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Square.Picasso
{
    /// <summary>Downloads nothing: Into shows the url as the image, after the placeholder.</summary>
    public class Picasso : Java.Lang.Object
    {
        private Picasso() { }

        public static Picasso With(Context context) => new Picasso();

        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    public class RequestCreator : Java.Lang.Object
    {
        private readonly string path;

        internal RequestCreator(string path) { this.path = path; }

        public RequestCreator Placeholder(Android.Graphics.Drawables.Drawable placeholderDrawable) => this;

        public RequestCreator Placeholder(int placeholderResId) => this;

        public void Into(ImageView target) => target.SetImageDrawable(new Android.Graphics.Drawables.Drawable(path));
    }
}
