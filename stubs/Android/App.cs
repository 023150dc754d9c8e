// Stand-in for Mono.Android's activities and dialogs and the support library's fragments: the
// lifecycle calls the app overrides, with starting, finishing, showing and the UI thread handed to
// the host example (IDevice).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Application : Content.Context
    {
        /// <summary>
        /// One plain Context made when this class is first used, not the running application; its
        /// device is whatever Context.Setup had stored by then, so touching it before Setup leaves
        /// it without one.
        /// </summary>
        public static new Content.Context Context { get; } = new Content.Context();
    }

    public class Activity : Content.Context
    {
        public Activity() { Window = new Window(this); }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public string Title { get; set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>Called by the host to create the activity, as Android's instrumentation does.</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResID)
        {
            Window.DecorView.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.DecorView, true);
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Device.IsUiThread) action();
            else Device.Post(action);
        }

        public void Finish() => Device.Finish(this);
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Content.Context context)
        {
            Context = context;
            Window = new Window(context);
        }

        public Content.Context Context { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }

        public void SetContentView(int layoutResID)
        {
            Window.DecorView.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResID, Window.DecorView, true);
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Context.Device.Show(this);
        }

        public void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Context.Device.Dismiss(this);
        }
    }

    /// <summary>Its title, message and buttons are views in its window, so they show and can be tapped.</summary>
    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        private readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();

        protected AlertDialog(Content.Context context) : base(context) { }

        private void AddText(string text) => Window.DecorView.AddView(new TextView(Context) { Text = text });

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var button) ? button : null;

        private void AddButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (sender, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(which));
                Dismiss();
            };
            buttons[which] = button;
            Window.DecorView.AddView(button);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Content.Context context;
            private string title, message;
            private readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Content.Context context) { this.context = context; }

            public Builder SetTitle(string title) { this.title = title; return this; }

            public Builder SetMessage(string message) { this.message = message; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add((ButtonPositive, text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add((ButtonNegative, text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                if (title != null)
                    dialog.AddText(title);
                if (message != null)
                    dialog.AddText(message);
                foreach (var button in buttons.OrderBy(b => -b.Which))
                    dialog.AddButton(button.Which, button.Text, button.Handler);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        /// <summary>
        /// The theme is ignored here, whereas Android styles the dialog with it.
        /// </summary>
        public ProgressDialog(Content.Context context, int theme) : base(context) { }

        /// <summary>
        /// Both setters do nothing in this stub, so no spinner or drawable appears; Android applies
        /// them to the progress view.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }

        public void SetIndeterminateDrawable(Drawable d) { }
    }
}

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }

        public int Which { get; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; private set; }
        public Content.Context Context => Activity;
        public Resources Resources => Activity.Resources;
        public Bundle Arguments { get; set; }
        public bool UserVisibleHint { get; set; } = true;

        public virtual void OnAttach(Android.App.Activity activity) { }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>Attaches, creates and shows the fragment in a container, in Android's order.</summary>
        internal void Add(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            var view = OnCreateView(activity.LayoutInflater, container, null);
            container.AddView(view);
            OnViewCreated(view, null);
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; }

        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity activity;

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentActivity activity;
        private readonly List<Action> operations = new List<Action>();

        internal FragmentTransaction(FragmentActivity activity) { this.activity = activity; }

        /// <summary>Replaces whatever the container shows with the fragment's view.</summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            operations.Add(() =>
            {
                var container = activity.FindViewById<ViewGroup>(containerViewId);
                container.RemoveAllViews();
                fragment.Add(activity, container);
            });
            return this;
        }

        /// <summary>
        /// Runs the queued replacements at once and returns 0, unlike Android, which schedules the
        /// transaction for the main thread and returns a negative id when it was not added to the
        /// back stack.
        /// </summary>
        public int Commit()
        {
            operations.ForEach(o => o());
            return 0;
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}
