// Stand-in for the device itself: its main thread, its screen printed as text, and the launcher that starts
// the app's [Activity(MainLauncher = true)] for an IMEI and reads taps and typing from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    //ANA IS PARCACIGI: Post KUYRUGA ALIR, BEKLEYEN ISLER SAYILIR
    internal class AnaIs : SynchronizationContext
    {
        private Queue<Action> kuyruk = new Queue<Action>();
        private int bekleyen;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (kuyruk)
            {
                kuyruk.Enqueue(() => d(state));
                Monitor.Pulse(kuyruk);
            }
        }

        /// <summary>
        /// The base SynchronizationContext does nothing in OperationStarted and OperationCompleted.
        /// Here they count the async operations still pending, so that Calistir can tell when to
        /// stop.
        /// </summary>
        public override void OperationStarted()
        {
            lock (kuyruk)
            {
                bekleyen++;
            }
        }

        public override void OperationCompleted()
        {
            lock (kuyruk)
            {
                bekleyen--;
                Monitor.Pulse(kuyruk);
            }
        }

        //KUYRUK BOSALIP BEKLEYEN IS KALMAYANA KADAR CALISTIR
        public void Calistir()
        {
            while (true)
            {
                Action siradaki;
                lock (kuyruk)
                {
                    // Android's main looper keeps waiting for messages as long as the app lives.
                    // This loop instead returns once the queue is empty and no started operation
                    // is still pending, so each device command ends as soon as the app's work
                    // settles.
                    while (kuyruk.Count == 0)
                    {
                        if (bekleyen == 0)
                        {
                            return;
                        }
                        Monitor.Wait(kuyruk);
                    }
                    siradaki = kuyruk.Dequeue();
                }
                siradaki();
            }
        }
    }

    public class Cihaz
    {
        internal static Cihaz Simdiki;
        internal string Imei;
        internal View odak;
        internal List<string> toastlar = new List<string>();
        private AnaIs anaIs = new AnaIs();
        private Activity etkinlik;

        public Cihaz(string imei)
        {
            Simdiki = this;
            Imei = imei;
            SynchronizationContext.SetSynchronizationContext(anaIs);
            etkinlik = (Activity)Activator.CreateInstance(BaslangicSinifi());
            etkinlik.Olustur();
            anaIs.Calistir();
        }

        public bool Bitti
        {
            get { return etkinlik.bitti; }
        }

        //tap ID, type ID TEXT, pick ID N
        public string Uygula(string komut)
        {
            string[] p = komut.Split(new[] { ' ' }, 3);
            View v = etkinlik.ekran?.cocuklar.Find(c => p.Length > 1 && c.ad == p[1]);
            if (v == null)
            {
                return "no view: " + komut + Environment.NewLine;
            }
            if (p[0] == "tap")
            {
                if (v is RadioButton r)
                {
                    r.Checked = true;
                }
                v.Tikla();
            }
            else if (p[0] == "type")
            {
                ((EditText)v).Text = p.Length > 2 ? p[2] : "";
                odak = v;
            }
            else if (p[0] == "pick")
            {
                ((ListView)v).Sec(int.Parse(p[2]));
            }
            anaIs.Calistir();
            return Ekran();
        }

        //TOASTLAR VE EKRANDAKI VIEW'LAR
        public string Ekran()
        {
            StringBuilder s = new StringBuilder();
            toastlar.ForEach(t => s.AppendLine("toast: " + t));
            toastlar.Clear();
            if (etkinlik.bitti || etkinlik.ekran == null)
            {
                return s.AppendLine(etkinlik.bitti ? "(finished)" : "").ToString();
            }
            foreach (View v in etkinlik.ekran.cocuklar)
            {
                s.AppendLine(v.ad + " " + v.GetType().Name + ": " + (v is ListView ? "" : v.Yazi()));
                BaseAdapter a = (v as ListView)?.Adapter;
                for (int i = 0; a != null && i < a.Count; i++)
                {
                    s.AppendLine("  " + i + ": " + a.GetView(i, null, (ViewGroup)v).Yazi());
                }
            }
            return s.AppendLine().ToString();
        }

        private static Type BaslangicSinifi()
        {
            foreach (string dosya in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Assembly a = Assembly.LoadFrom(dosya);
                if (a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                {
                    Type t = a.GetTypes().FirstOrDefault(x => x.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
            throw new InvalidOperationException("No [Activity(MainLauncher = true)] beside " + AppDomain.CurrentDomain.BaseDirectory);
        }

        public static void Main(string[] args)
        {
            Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
            Cihaz cihaz = new Cihaz(args[0]);
            Console.Write(cihaz.Ekran());
            string satir;
            while (!cihaz.Bitti && (satir = Console.ReadLine()) != null && satir != "quit")
            {
                Console.Write(cihaz.Uygula(satir));
            }
        }
    }
}
