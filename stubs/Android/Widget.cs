// Stand-in for the device's Android API (Mono.Android): Android.Widget, with only the members that src/ calls.
using System;
using System.Collections;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";

        internal override string Yazi()
        {
            return Text;
        }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class RadioButton : Button
    {
        public bool Checked { get; set; }

        internal override string Yazi()
        {
            return Text + (Checked ? " [x]" : "");
        }
    }

    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; internal set; }
        }
    }

    public class ListView : AdapterView
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter { get; set; }

        internal void Sec(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
        }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    //SimpleListItem1: HER SATIR TEK YAZI
    public class ArrayAdapter : BaseAdapter
    {
        private IList nesneler;

        /// <summary>
        /// The context and resource id are ignored here. Android inflates that layout for each row,
        /// while this GetView returns a fresh TextView holding the item's ToString text and never
        /// reuses convertView.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            nesneler = objects;
        }

        public override int Count
        {
            get { return nesneler.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return new TextView { Text = nesneler[position].ToString() };
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects)
        {
        }
    }

    public enum ToastLength
    {
        Short
    }

    public class Toast
    {
        private string yazi;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { yazi = text };
        }

        public void Show()
        {
            // The text is recorded for Ekran's next dump instead of being shown, and the duration
            // is ignored.
            Cihaz.Simdiki.toastlar.Add(yazi);
        }
    }
}
