// Stand-in for Android.Views and Android.Views.Animations (Mono.Android): views held in memory,
// and the inflater that builds them from the app's layout XML.
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;
using Android.Widget;
using StandIn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags { Center = 17 }

    public enum WindowFeatures { NoTitle = 1 }

    public class View
    {
        public const int NoId = -1;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Id { get; set; } = NoId;
        public int BackgroundResource { get; private set; }
        public Color BackgroundColor { get; private set; }
        public Animation Animation { get; private set; }

        public event EventHandler Click;
        public event EventHandler ViewDetachedFromWindow;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public void StartAnimation(Animation animation) => Animation = animation;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal void OnDetached() => ViewDetachedFromWindow?.Invoke(this, EventArgs.Empty);

        /// <summary>This view, then every view below it.</summary>
        public IEnumerable<View> Descendants()
        {
            yield return this;
            if (this is ViewGroup group)
            {
                foreach (View child in group.Children.ToList())
                    foreach (View v in child.Descendants()) yield return v;
            }
        }

        public View FindViewById(int id) => Descendants().FirstOrDefault(v => v.Id == id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>What the screen shows of this view, for StandIn.Host.Screen.</summary>
        public virtual string Describe() => GetType().Name;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public IReadOnlyList<View> Children => children;

        public void AddView(View child)
        {
            // Android throws when the child already has a parent; this stub adds it anyway, so one
            // view can sit in two groups.
            children.Add(child);
        }
    }

    public class LayoutInflater
    {
        readonly Context context;

        public LayoutInflater(Context context)
        {
            this.context = context;
        }

        /// <summary>Builds the views of one of the app's layout files; attaches them to root when given.</summary>
        public View Inflate(int resource, ViewGroup root)
        {
            // When root is given, Android's Inflate returns root rather than the inflated view;
            // this stub returns the inflated view either way.
            View view = Build(XDocument.Load(Host.ResourceFile("layout", "Layout", resource)).Root);
            root?.AddView(view);
            return view;
        }

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        View Build(XElement element)
        {
            string name = element.Name.LocalName;
            // Unknown element names become a plain ViewGroup, whereas Android's inflater throws
            // when it cannot find the class.
            View view = name.Substring(name.LastIndexOf('.') + 1) switch
            {
                "TextView" => new TextView(context),
                "Button" => new Button(context),
                "EditText" => new EditText(context),
                "ImageView" => new ImageView(context),
                "ListView" => new ListView(context),
                "Spinner" => new Spinner(context),
                "WebView" => new Android.Webkit.WebView(context),
                "FloatingActionButton" => new Google.Android.Material.FloatingActionButton.FloatingActionButton(context),
                "DrawerLayout" => new AndroidX.DrawerLayout.Widget.DrawerLayout(context),
                _ => new ViewGroup(context),
            };
            string id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = Host.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is TextView text) text.Text = Host.Text((string)element.Attribute(android + "text")) ?? "";
            string src = (string)element.Attribute(android + "src");
            if (view is ImageView image && src != null) image.SetImageResource(Host.ResourceId("Drawable", src.Substring(src.IndexOf('/') + 1)));
            foreach (XElement child in element.Elements()) ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation
    {
        internal Animation(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    public static class AnimationUtils
    {
        /// <summary>An animation of the app's anim folder; the file must exist.</summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            // Android parses the animation's XML; this stub only checks that the file exists.
            Host.ResourceFile("anim", "Animation", id);
            return new Animation(id);
        }
    }
}
