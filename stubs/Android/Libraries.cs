// Stand-in for the Android-only libraries the app imports: AndroidX (DrawerLayout, AppCompat),
// Google Material (FloatingActionButton, Snackbar, Color) and Xam.Plugin.Connectivity, with the
// Mono.Android namespaces that the app imports and never uses.
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using StandIn;
using System;

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
    }
}

namespace AndroidX.AppCompat.App
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class AppCompatNamespace { }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageView
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.Color
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class MaterialColorNamespace { }
}

namespace Google.Android.Material.Snackbar
{
    /// <summary>
    /// A bar laid over the activity of the given view, with a text view and an action button
    /// that carry the Material ids snackbar_text and snackbar_action of the app's Resource class.
    /// </summary>
    public class Snackbar
    {
        public const int LengthIndefinite = -2;

        readonly Activity activity;
        readonly TextView text;
        readonly Button action;

        Snackbar(View parent, string message)
        {
            activity = (Activity)parent.Context;
            ViewGroup bar = new ViewGroup(activity);
            text = new TextView(activity) { Id = Host.ResourceId("Id", "snackbar_text"), Text = message };
            action = new Button(activity) { Id = Host.ResourceId("Id", "snackbar_action") };
            bar.AddView(text);
            bar.AddView(action);
            View = bar;
        }

        public View View { get; }
        public int ActionTextColor { get; private set; }

        public static Snackbar Make(View view, string text, int duration)
        {
            if (view == null) throw new ArgumentException("No suitable parent found from the given view. Please provide a valid view.");
            return new Snackbar(view, text);
        }

        /// <summary>The action button calls the listener, then dismisses the bar.</summary>
        public Snackbar SetAction(string text, Action<View> listener)
        {
            action.Text = text;
            action.Click += (s, e) =>
            {
                listener(action);
                Dismiss();
            };
            return this;
        }

        public Snackbar SetActionTextColor(int color)
        {
            ActionTextColor = color;
            return this;
        }

        public void Show()
        {
            Host.Record("snackbar: " + text.Text.Replace("\n", " ") + " [" + action.Text + "]");
            Host.Post(() => activity.Attach(View));
        }

        /// <summary>Takes the bar off the screen; its view is detached from the window.</summary>
        public void Dismiss() => Host.Post(() => activity.Detach(View));
    }
}

namespace Plugin.Connectivity
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class ConnectivityNamespace { }
}

namespace Android.Runtime
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class RuntimeNamespace { }
}

namespace Android.Text
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class TextNamespace { }
}

namespace Android.Provider
{
    /// <summary>Holder for `using static Android.Provider.Settings`, which the app uses nothing of.</summary>
    public static class Settings { }
}

namespace Java.IO
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class JavaIONamespace { }
}

namespace Java.Util.Regex
{
    /// <summary>Holder: the app imports this namespace and uses none of it.</summary>
    public static class JavaRegexNamespace { }
}
