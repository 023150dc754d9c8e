// The host example (not part of the app): does the phone's part for the app on the Android
// stand-in. It loads the app assembly, runs the UI thread, starts and finishes the app's
// activities, reports other apps' intents, toasts and dialogs, prints what the screen shows and
// takes taps.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace WelraVan.Host
{
    public class Phone : IDevice, IDisposable
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private readonly Thread uiThread;
        private readonly List<Activity> activities = new List<Activity>();
        private readonly List<Dialog> dialogs = new List<Dialog>();
        private readonly Assembly app;
        private readonly Resources resources;
        private readonly TextWriter log;
        private int toastMark;

        public List<string> Toasts { get; } = new List<string>();
        public List<string> Intents { get; } = new List<string>();
        public List<Exception> Crashes { get; } = new List<Exception>();

        /// <param name="dataDirectory">the phone's storage for the app: its database and preferences</param>
        public Phone(string dataDirectory, TextWriter log)
        {
            this.log = log;
            Directory.CreateDirectory(dataDirectory);
            // Xamarin's Personal folder is the app's own storage; here it is the data directory.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", dataDirectory);
            app = Assembly.Load(new AssemblyName("WelraVan.Droid"));
            resources = new Resources(app, Path.GetDirectoryName(app.Location));
            Context.Setup(this, resources, dataDirectory);
            uiThread = new Thread(Loop) { IsBackground = true, Name = "ui" };
            uiThread.Start();
        }

        public Activity Foreground => OnUi(() => activities.LastOrDefault());

        /// <summary>Starts the activity the app marks as its launcher.</summary>
        public void Launch() =>
            Start(app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true).Name);

        public void Start(string activityName)
        {
            var type = app.GetTypes().Single(t => t.Name == activityName && typeof(Activity).IsAssignableFrom(t));
            Do(() => StartActivity(Application.Context, new Intent(Application.Context, type)));
        }

        public bool Tap(string id) => Do(() => Find<View>(id)?.PerformClick() != null);

        public bool Row(string list, int n) => Do(() =>
        {
            var recycler = Find<RecyclerView>(list);
            return recycler != null && n < recycler.ChildCount && recycler.GetChildAt(n).PerformClick();
        });

        public bool Type(string id, string text) => Do(() =>
        {
            var view = Find<TextView>(id);
            if (view != null) view.Text = text;
            return view != null;
        });

        public bool Pick(string id, int n) => Do(() =>
        {
            var picker = Find<NumberPicker>(id);
            if (picker != null) picker.Value = n;
            return picker != null;
        });

        public bool PressDialog(bool positive) =>
            Do(() => TopDialog() is AlertDialog alert && alert.GetButton(positive ? AlertDialog.ButtonPositive : AlertDialog.ButtonNegative)?.PerformClick() == true);

        public bool Refresh(string id) => Do(() =>
        {
            var layout = Find<SwipeRefreshLayout>(id);
            layout?.PerformRefresh();
            return layout != null;
        });

        /// <summary>Closes the open dialog, else backs out of the foreground activity.</summary>
        public bool Back() => Do(() =>
        {
            var dialog = TopDialog();
            if (dialog != null) dialog.Dismiss();
            else activities.LastOrDefault()?.OnBackPressed();
            return true;
        });

        /// <summary>Runs the UI until the text shows on the screen or in a toast since the last action.</summary>
        public bool Wait(string text)
        {
            var until = DateTime.UtcNow.AddSeconds(15);
            while (DateTime.UtcNow < until)
            {
                if (Screen().Contains(text) || OnUi(() => Toasts.Skip(toastMark).Any(t => t.Contains(text))))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>The foreground activity's name, its visible views and its open dialogs.</summary>
        public string Screen() => OnUi(() =>
        {
            var top = activities.LastOrDefault();
            if (top == null)
                return "(no activity)\n";
            var screen = new StringBuilder(top.GetType().Name + "\n");
            Render(top.Window.DecorView, screen, 1);
            foreach (var dialog in dialogs.Where(d => d.Context == top))
            {
                screen.Append("  dialog: " + dialog.GetType().Name + "\n");
                Render(dialog.Window.DecorView, screen, 2);
            }
            return screen.ToString();
        });

        private void Render(View view, StringBuilder screen, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string id = view.Id != 0 ? resources.NameOf("Id", view.Id) : null;
            string content = view switch
            {
                NumberPicker picker => "\"" + picker.GetDisplayedValues()?.ElementAtOrDefault(picker.Value) + "\"",
                TextView text => "\"" + text.Text?.Replace("\r", "").Replace("\n", " ") + "\"",
                ImageView image => image.Drawable?.ToString(),
                ProgressBar bar => bar.Progress + "/" + bar.Max,
                _ => null
            };
            if (id != null || (content != null && content != "\"\""))
            {
                screen.Append(new string(' ', depth * 2)).Append(string.Join(" ", new[] { id, view.GetType().Name, content }.Where(s => s != null))).Append('\n');
                depth++;
            }
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Render(group.GetChildAt(i), screen, depth);
        }

        private Dialog TopDialog() => dialogs.LastOrDefault(d => d.Context == activities.LastOrDefault());

        /// <summary>The first visible view with that id name: in the open dialog (it is modal), else on the screen.</summary>
        private T Find<T>(string idName) where T : View
        {
            var root = TopDialog()?.Window.DecorView ?? activities.LastOrDefault()?.Window.DecorView;
            return root == null ? null : Find(root, idName) as T;
        }

        private View Find(View view, string idName)
        {
            if (view.Visibility != ViewStates.Visible)
                return null;
            if (view.Id != 0 && resources.NameOf("Id", view.Id) == idName)
                return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (Find(group.GetChildAt(i), idName) is View found)
                        return found;
            return null;
        }

        /// <summary>Runs an action on the UI thread, then lets the UI finish what it queued.</summary>
        private T Do<T>(Func<T> action)
        {
            toastMark = OnUi(() => Toasts.Count);
            var result = OnUi(action);
            Settle();
            return result;
        }

        private void Do(Action action) => Do(() => { action(); return true; });

        /// <summary>Waits until the UI thread has run everything queued so far.</summary>
        private void Settle()
        {
            for (int i = 0; i < 50 && queue.Count > 0 || i == 0; i++)
                OnUi(() => true);
        }

        private T OnUi<T>(Func<T> func)
        {
            if (IsUiThread)
                return func();
            T result = default;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            return result;
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Crashes.Add(ex);
                    log.WriteLine("crash: " + ex);
                }
            }
        }

        public bool IsUiThread => Thread.CurrentThread == uiThread;

        public void Post(Action action)
        {
            try { queue.Add(action); }
            catch (InvalidOperationException) { }
        }

        public void StartActivity(Context from, Intent intent)
        {
            if (intent.Component == null)
            {
                Intents.Add(intent.Action + " " + intent.Data);
                log.WriteLine("intent: " + intent.Action + " " + intent.Data);
                return;
            }
            Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                activities.Add(activity);
                log.WriteLine("activity: " + intent.Component.Name);
                activity.PerformCreate(null);
            });
        }

        public void Finish(Activity activity)
        {
            activities.Remove(activity);
            dialogs.RemoveAll(d => d.Context == activity);
            log.WriteLine("finish: " + activity.GetType().Name);
        }

        public void Toast(string text)
        {
            Toasts.Add(text);
            log.WriteLine("toast: " + text);
        }

        public void Show(Dialog dialog) => dialogs.Add(dialog);

        public void Dismiss(Dialog dialog) => dialogs.Remove(dialog);

        public void Dispose() => queue.CompleteAdding();

        /// <summary>Resumes awaits on the UI thread and hands it the exceptions of async handlers, as Android does.</summary>
        private class UiContext : SynchronizationContext
        {
            private readonly Phone phone;

            public UiContext(Phone phone) { this.phone = phone; }

            public override void Post(SendOrPostCallback d, object state) => phone.Post(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
