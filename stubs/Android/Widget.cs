// Stand-in for Android.Widget (Mono.Android): text views, buttons, fields, images, lists,
// spinners, their adapters and toasts, held in memory.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using StandIn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public Typeface Typeface { get; private set; }
        public TypefaceStyle TypefaceStyle { get; private set; }
        public Color TextColor { get; private set; }
        public float TextSize { get; private set; }
        public ComplexUnitType TextSizeUnit { get; private set; }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }

        public void SetTextColor(Color color) => TextColor = color;

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSizeUnit = unit;
            TextSize = size;
        }

        public override string Describe() => "\"" + Text + "\"";
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public override string Describe() => "[" + Text + "]";
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        /// <summary>What the user types: the field takes the focus and the text.</summary>
        public void Type(string text)
        {
            (Context as Android.App.Activity)?.Focus(this);
            Text = text;
        }

        public override string Describe() => "<" + Text + ">";
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;

        public override string Describe() => ImageResource == 0 ? "(no image)" : "@" + Host.ResourceName("Drawable", ImageResource);
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public abstract object GetItem(int position);

        /// <summary>Rows are drawn anew each time they are shown, so a change shows at the next draw.</summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override object GetItem(int position) => this[position];
    }

    /// <summary>Draws each item's text in the root TextView of the row layout.</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int resource, IList<T> objects)
        {
            this.context = context;
            this.resource = resource;
            this.objects = objects;
        }

        public override T this[int position] => objects[position];
        public override int Count => objects.Count;
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The row layout's root must be a TextView or the cast throws InvalidCastException,
            // where Android's ArrayAdapter throws IllegalStateException.
            View view = convertView ?? new LayoutInflater(context).Inflate(resource, null);
            ((TextView)view).Text = objects[position]?.ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public AdapterView Parent { get; set; }
            public View View { get; set; }
            public int Position { get; set; }
            public long Id { get; set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs { }

        public virtual BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>A tap on row N, as the user makes it.</summary>
        public bool PerformItemClick(int position)
        {
            // Android's PerformItemClick takes the row's view and id from the caller; this one
            // takes only the position and has the adapter draw a fresh row for the event.
            ItemClick?.Invoke(this, new ItemClickEventArgs
            {
                Parent = this,
                View = Adapter.GetView(position, null, this),
                Position = position,
                Id = Adapter.GetItemId(position),
            });
            return ItemClick != null;
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        public override string Describe() => (Adapter?.Count ?? 0) + " rows";
    }

    /// <summary>
    /// As on Android, a new adapter or selection is reported through ItemSelected once the current
    /// UI work has returned, and only when the position differs from the one last reported.
    /// </summary>
    public class Spinner : AdapterView
    {
        BaseAdapter adapter;
        int reported = -1;

        public Spinner(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        public object SelectedItem => SelectedItemPosition < 0 ? null : adapter.GetItem(SelectedItemPosition);

        public override BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                reported = -1;
                SetSelection(value != null && value.Count > 0 ? 0 : -1);
            }
        }

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            Host.Enqueue(() =>
            {
                if (SelectedItemPosition == reported || SelectedItemPosition < 0) return;
                reported = SelectedItemPosition;
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs
                {
                    Parent = this,
                    View = adapter.GetView(reported, null, this),
                    Position = reported,
                    Id = adapter.GetItemId(reported),
                });
            });
        }

        public override string Describe()
        {
            if (adapter == null) return "(empty)";
            return string.Join(", ", Enumerable.Range(0, adapter.Count)
                .Select(i => (i == SelectedItemPosition ? "*" : "") + i + " " + adapter.GetItem(i)));
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        public Toast(Context context) { }

        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public GravityFlags Gravity { get; private set; }

        /// <summary>
        /// The x and y offsets are ignored; only the gravity is kept.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) => Gravity = gravity;

        /// <summary>Records the toast's text for StandIn.Host.</summary>
        public void Show()
        {
            // Duration plays no part: the toast's text is recorded at once, and nothing is queued
            // or timed as on Android.
            string text = string.Join(" ", View.Descendants().OfType<TextView>().Select(t => t.Text));
            lock (Host.Toasts) Host.Toasts.Add(text);
            Host.Record("toast: " + text);
        }
    }
}
