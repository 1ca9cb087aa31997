// Stand-in for the device's Android API (Mono.Android): Android.App, Android.Content, Android.OS,
// Android.Telephony and Android.Resource, with only the members that src/ calls.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Activity : Content.Context
    {
        internal ViewGroup ekran;
        internal bool bitti;

        public View CurrentFocus
        {
            get { return Cihaz.Simdiki.odak; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        protected virtual void OnCreate(OS.Bundle savedInstanceState)
        {
        }

        internal void Olustur()
        {
            OnCreate(null);
        }

        public void SetContentView(int layoutResID)
        {
            ekran = (ViewGroup)LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ekran == null ? null : ekran.FindViewById<T>(id);
        }

        public void Finish()
        {
            // This only sets a flag that the device loop reads, whereas Android also runs the
            // activity's pause, stop and destroy callbacks.
            bitti = true;
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string TelephonyService = "phone";
        public const string InputMethodService = "input_method";

        public object GetSystemService(string name)
        {
            if (name == TelephonyService)
            {
                return new Telephony.TelephonyManager();
            }
            // Only these two names give a service here, while Android also returns services for
            // many other names.
            return name == InputMethodService ? new Views.InputMethods.InputMethodManager() : null;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Telephony
{
    public class TelephonyManager
    {
        public string DeviceId
        {
            get { return Cihaz.Simdiki.Imei; }
        }
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}
