// Stand-in for the device's Android API (Mono.Android): Android.Views and Android.Views.InputMethods.
// LayoutInflater reads the app's layouts from Resources/layout/NAME.axml beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    public class View
    {
        internal string ad = "-";
        public event EventHandler Click;

        internal int Id = -1;

        /// <summary>
        /// This gives the view itself, whereas on Android WindowToken is a binder token of the
        /// window the view is attached to.
        /// </summary>
        public object WindowToken
        {
            get { return this; }
        }

        public bool RequestFocus()
        {
            Cihaz.Simdiki.odak = this;
            return true;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Bul(id);
        }

        internal virtual View Bul(int id)
        {
            return Id == id ? this : null;
        }

        internal void Tikla()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal virtual string Yazi()
        {
            return "";
        }
    }

    public class ViewGroup : View
    {
        internal List<View> cocuklar = new List<View>();

        internal override View Bul(int id)
        {
            return cocuklar.Select(c => c.Bul(id)).FirstOrDefault(v => v != null) ?? base.Bul(id);
        }

        internal override string Yazi()
        {
            return string.Join(" | ", cocuklar.Select(c => c.Yazi()));
        }
    }

    public class LayoutInflater
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        private Activity etkinlik;

        internal LayoutInflater(Activity etkinlik)
        {
            this.etkinlik = etkinlik;
        }

        //NAME.axml: HER WIDGET BIR VIEW, ID'SI Resource.Id'DEN
        public View Inflate(int resource, ViewGroup root)
        {
            // Unlike Android, root is ignored and no tree is built. Every element whose name
            // matches an Android.Widget type here becomes a direct child of one new ViewGroup, and
            // layout containers are skipped.
            Type r = etkinlik.GetType().Assembly.GetType(etkinlik.GetType().Namespace + ".Resource");
            string ad = r.GetNestedType("Layout").GetFields().First(f => (int)f.GetValue(null) == resource).Name;
            string yol = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "layout", ad + ".axml");
            ViewGroup kok = new ViewGroup();
            foreach (XElement e in XDocument.Load(yol).Root.DescendantsAndSelf())
            {
                Type tur = typeof(View).Assembly.GetType("Android.Widget." + e.Name.LocalName);
                if (tur == null)
                {
                    continue;
                }
                View v = (View)Activator.CreateInstance(tur);
                string id = (string)e.Attribute(android + "id");
                if (id != null)
                {
                    v.ad = id.Substring(id.IndexOf('/') + 1);
                    v.Id = (int)r.GetNestedType("Id").GetField(v.ad).GetValue(null);
                }
                if (v is TextView t)
                {
                    t.Text = (string)e.Attribute(android + "text") ?? "";
                }
                kok.cocuklar.Add(v);
            }
            return kok;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ShowFlags
    {
        Implicit = 1
    }

    //CIHAZDA EKRAN KLAVYESI YOK: KLAVYE KOMUTLARI BIR SEY DEGISTIRMEZ
    public class InputMethodManager
    {
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            return true;
        }

        public bool HideSoftInputFromWindow(object windowToken, int flags)
        {
            return true;
        }
    }
}
