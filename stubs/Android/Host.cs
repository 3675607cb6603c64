// Stand-in for the Android host's part: the one UI thread and its queue, the running activities
// and dialogs, the app's data folder, the app's resources, and the screen printed as text.
// The tests and stubs/AndroidHost drive the app through it.
using Android.App;
using Android.Print;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandIn
{
    public static class Host
    {
        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<string> log = new List<string>();
        static int uiThread = -1;
        static Type resource;
        static Dictionary<string, string> strings;

        /// <summary>The app's data folder: databases, shared preferences and printed files.</summary>
        public static string DataDir { get; private set; }
        /// <summary>Where the app's build copied its Resources and Assets folders.</summary>
        public static string AppDir => AppContext.BaseDirectory;
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<PrintJob> PrintJobs = new List<PrintJob>();
        public static Android.OS.Vibrator Vibrator { get; private set; }

        /// <summary>
        /// A fresh device: no activity, the given data folder, and the calling thread as the UI
        /// thread. Shared preferences and databases already in the folder are kept.
        /// </summary>
        public static void Reset(string dataDir)
        {
            uiThread = Environment.CurrentManagedThreadId;
            // The app runs its sounds, vibrations and download timeouts as Tasks, some of them
            // sleeping; enough pool threads keep the short ones from waiting behind those.
            ThreadPool.SetMinThreads(32, 32);
            foreach (Activity a in Activities.ToList()) a.Finish();
            lock (gate) { queue.Clear(); log.Clear(); }
            Activities.Clear(); Dialogs.Clear(); Toasts.Clear(); PrintJobs.Clear();
            Vibrator = new Android.OS.Vibrator();
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            Android.Preferences.PreferenceManager.Forget();
            Application.Context = new Application();
        }

        /// <summary>Starts an activity by type on the calling thread, which becomes the UI thread.</summary>
        public static Activity Start(Type activityType)
        {
            uiThread = Environment.CurrentManagedThreadId;
            Activity activity = (Activity)Activator.CreateInstance(activityType);
            Activities.Add(activity);
            activity.Create();
            return activity;
        }

        public static Activity Current => Activities.LastOrDefault();

        /// <summary>The dialog on top of the current activity, or null.</summary>
        public static Dialog TopDialog => Dialogs.LastOrDefault(d => d.Owner == Current);

        public static bool OnUiThread => Environment.CurrentManagedThreadId == uiThread;

        /// <summary>Runs the action now on the UI thread, else queues it for the UI thread.</summary>
        internal static void Post(Action action)
        {
            if (OnUiThread) action();
            else Enqueue(action);
        }

        internal static void Enqueue(Action action)
        {
            lock (gate) queue.Enqueue(action);
        }

        internal static void Record(string line)
        {
            lock (gate) log.Add(line);
        }

        static bool RunOne()
        {
            Action action;
            lock (gate)
            {
                if (queue.Count == 0) return false;
                action = queue.Dequeue();
            }
            action();
            return true;
        }

        /// <summary>Runs the UI queue for the given time.</summary>
        public static void RunFor(int ms)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (DateTime.UtcNow < end)
            {
                if (!RunOne()) Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the UI queue until nothing has been posted for idleMs and no progress dialog shows,
        /// so that work started on other threads has posted its result back.
        /// </summary>
        public static void RunUntilIdle(int idleMs = 400, int maxMs = 90000)
        {
            DateTime start = DateTime.UtcNow, last = start;
            while ((DateTime.UtcNow - start).TotalMilliseconds < maxMs)
            {
                if (RunOne()) { last = DateTime.UtcNow; continue; }
                bool busy = Dialogs.Any(d => d is ProgressDialog && d.IsShowing);
                if (!busy && (DateTime.UtcNow - last).TotalMilliseconds >= idleMs) return;
                Thread.Sleep(10);
            }
        }

        /// <summary>A view by its name in the app's Resource.Id: the dialog on top first, else the screen.</summary>
        public static View Find(string idName)
        {
            int id = ResourceId("Id", idName);
            return TopDialog?.FindViewById(id) ?? Current?.FindViewById(id);
        }

        public static T Find<T>(string idName) where T : View => (T)Find(idName);

        /// <summary>The app's generated Resource class, found among the assemblies built against this stand-in.</summary>
        internal static Type Resource => resource ??= AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == typeof(Host).Assembly.GetName().Name))
            .Select(a => a.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null))
            .First(t => t != null);

        public static int ResourceId(string kind, string name)
        {
            FieldInfo field = Resource.GetNestedType(kind)?.GetField(name);
            if (field == null) throw new InvalidOperationException("Resource." + kind + "." + name + " is not in the app's Resource class");
            return (int)field.GetValue(null);
        }

        public static string ResourceName(string kind, int id)
        {
            return Resource.GetNestedType(kind)?.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;
        }

        /// <summary>The file of a resource under the app's Resources folder, e.g. layout/toast.xml.</summary>
        internal static string ResourceFile(string folder, string kind, int id)
        {
            string name = ResourceName(kind, id) ?? throw new InvalidOperationException("no Resource." + kind + " has the id " + id);
            string file = Directory.EnumerateFiles(Path.Combine(AppDir, "Resources", folder), name + ".*").FirstOrDefault();
            return file ?? throw new FileNotFoundException("Resources/" + folder + "/" + name + " is missing");
        }

        /// <summary>Resolves @string/name from values/strings.xml; other text stays as it is.</summary>
        internal static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/")) return value;
            strings ??= XDocument.Load(Path.Combine(AppDir, "Resources", "values", "strings.xml")).Root
                .Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            return strings[value.Substring(8)];
        }

        /// <summary>
        /// The screen as text: the current activity, its views that have an id, the dialogs on top,
        /// then the toasts, snackbars, sounds, vibrations and print jobs since the last call.
        /// </summary>
        public static string Screen()
        {
            StringBuilder sb = new StringBuilder();
            Activity current = Current;
            sb.AppendLine(current == null ? "(no activity: the app has closed)" : "[" + current.GetType().Name + "]");
            if (current != null)
            {
                foreach (View view in current.Windows) Describe(view, sb, "  ");
            }
            foreach (Dialog dialog in Dialogs.Where(d => d.Owner == current))
            {
                sb.AppendLine(dialog is ProgressDialog p ? "[progress] " + p.Message : "[dialog]");
                if (dialog.Content != null) Describe(dialog.Content, sb, "  ");
            }
            lock (gate)
            {
                foreach (string line in log) sb.AppendLine(line);
                log.Clear();
            }
            return sb.ToString();
        }

        static void Describe(View view, StringBuilder sb, string indent)
        {
            if (view.Id != View.NoId) sb.Append(indent).Append(ResourceName("Id", view.Id)).Append(": ").AppendLine(view.Describe());
            if (view is ListView list && list.Adapter != null)
            {
                for (int i = 0; i < list.Adapter.Count; i++)
                    sb.Append(indent).Append("  ").Append(i).Append(": ").AppendLine(Row(list.Adapter.GetView(i, null, list)));
            }
            if (view is ViewGroup group)
            {
                foreach (View child in group.Children) Describe(child, sb, indent);
            }
        }

        /// <summary>A list row as its adapter drew it: each view with an id and its content.</summary>
        public static string Row(View row)
        {
            return string.Join(" | ", row.Descendants().Where(v => v.Id != View.NoId)
                .Select(v => ResourceName("Id", v.Id) + " " + v.Describe()));
        }
    }
}
