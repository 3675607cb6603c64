// Stand-in for Android.App (Mono.Android): activities, the application context and dialogs,
// joined to the one UI thread of StandIn.Host.
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android
{
    /// <summary>The platform's own resources.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        View content;
        View focus;
        readonly List<View> decor = new List<View>();

        public bool IsFinishing { get; private set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        /// <summary>
        /// Always passes a null Bundle, so saved state never comes back, while Android hands it
        /// back when it recreates an activity.
        /// </summary>
        internal void Create() => OnCreate(null);

        /// <summary>The content view, then views laid over it such as a snackbar.</summary>
        internal IEnumerable<View> Windows => new[] { content }.Where(v => v != null).Concat(decor.ToList());

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null);
        }

        /// <summary>Android.Resource.Id.Content finds the content view.</summary>
        public View FindViewById(int id)
        {
            // Here Content gives the inflated layout itself; on Android it gives the frame that
            // holds the layout.
            if (id == Android.Resource.Id.Content) return content;
            return Windows.Select(v => v.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>The view typed into last, else the first text field, as Android focuses it; null when none.</summary>
        public View CurrentFocus => focus ?? content?.Descendants().OfType<Android.Widget.EditText>().FirstOrDefault();

        internal void Focus(View view) => focus = view;

        public void RunOnUiThread(Action action) => Host.Post(action);

        /// <summary>As on Android, the new activity starts once the current UI work has returned.</summary>
        public void StartActivity(Intent intent)
        {
            // Any intent without a component throws here, even one that Android would resolve
            // through its action.
            if (intent.Component == null) throw new ActivityNotFoundException("No Activity found to handle " + intent);
            StartActivity(intent.Component);
        }

        public void StartActivity(Type type)
        {
            Host.Enqueue(() =>
            {
                Activity activity = (Activity)Activator.CreateInstance(type);
                Host.Activities.Add(activity);
                // Only OnCreate runs; Android goes on to OnStart and OnResume.
                activity.Create();
            });
        }

        /// <summary>Closes the screen with its dialogs and the views laid over it.</summary>
        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Post(() =>
            {
                Host.Activities.Remove(this);
                foreach (Dialog dialog in Host.Dialogs.Where(d => d.Owner == this).ToList()) dialog.Dismiss();
                foreach (View view in decor.ToList()) Detach(view);
            });
        }

        internal void Attach(View view) => decor.Add(view);

        internal void Detach(View view)
        {
            if (decor.Remove(view)) view.OnDetached();
        }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Application : Context
    {
        /// <summary>The application's context; StandIn.Host sets it.</summary>
        public static Context Context { get; internal set; }
    }

    public class Dialog
    {
        volatile bool showing;
        bool contentSet;

        public Dialog(Context context)
        {
            Owner = context as Activity;
            Context = context;
        }

        internal Activity Owner { get; }
        public Context Context { get; }
        internal View Content { get; set; }
        public bool Cancelable { get; private set; } = true;
        public bool IsShowing => showing;

        /// <summary>As on Android, a window feature can only be asked for before the content is set.</summary>
        public bool RequestWindowFeature(int featureId)
        {
            // Android throws AndroidRuntimeException here and returns whether the feature is
            // supported; this stub throws InvalidOperationException and otherwise always returns
            // true.
            if (contentSet) throw new InvalidOperationException("requestFeature() must be called before adding content");
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            contentSet = true;
            Content = new LayoutInflater(Context).Inflate(layoutResID, null);
        }

        public void SetCancelable(bool flag) => Cancelable = flag;

        public View FindViewById(int id) => Content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void Show()
        {
            showing = true;
            Host.Post(() =>
            {
                if (showing && !Host.Dialogs.Contains(this)) Host.Dialogs.Add(this);
            });
        }

        public void Dismiss()
        {
            showing = false;
            Host.Post(() => Host.Dialogs.Remove(this));
        }

        /// <summary>
        /// Unlike Android, no cancel listener runs; Cancel only dismisses.
        /// </summary>
        public void Cancel() => Dismiss();
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public string Message { get; private set; }
        public ProgressDialogStyle Style { get; private set; }
        public int Progress { get; set; }
        public int Max { get; set; }

        public void SetMessage(string message) => Message = message;

        public void SetProgressStyle(ProgressDialogStyle style) => Style = style;
    }
}
