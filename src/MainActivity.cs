/*
 * Runs one Android activity that swaps layouts with SetContentView to show a member check, a
 * sign-up form, a match list, match details, a help page, a filter page and a list of coupons.
 * Remote requests go through the ws field: each Async call is paired with a handler on the
 * matching Completed event, and most handlers continue the flow by loading a layout and calling
 * listeyukle. The sorgu field is shared by search, filter and clear, and is sent with every list
 * reload. The fields kods, takimlars and tarihs carry the last opened match into kayitekle, which
 * adds a prediction row to a local SQLite table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Mono.Data.Sqlite;
using easybetdemos.Resources.layout;
using easybetdemos.iddaa1;

namespace easybetdemos
{
    /// <summary>
    /// MainLauncher makes this the activity started from the launcher icon, so OnCreate below is
    /// the app's entry point.
    /// </summary>
    [Activity(Label = "Easy_BET", MainLauncher = true, Icon = "@drawable/Icon")]
    public class MainActivity : Activity
    {

        private demon ws = new demon();
        /// <summary>
        /// File name of the local SQLite database, placed under the personal folder by kayitekle,
        /// which also creates the table on first save.
        /// </summary>
        private const string DatabaseName = "maclarim";
        private TelephonyManager tl;
        /// <summary>
        /// Device id read once in OnCreate and sent with the membership, sign-up, token and
        /// deduction requests.
        /// </summary>
        private string imei;
        /// <summary>
        /// Member name from uyesor; listeyukle writes it again each time because every return to
        /// Main inflates a fresh label.
        /// </summary>
        private string adi;
        private string macekle;
        private string tabloekle;
        /// <summary>
        /// tarihs, takimlars and kods describe the last opened match; List1_ItemClick sets them and
        /// kayitekle reads them when an odds label is tapped.
        /// </summary>
        private string tarihs;
        private string tahmins;
        private string takimlars;
        private int kods;
        private int jtn;
        private short tg;
        /// <summary>
        /// Condition text sent to tumunugonder on each list reload; every fragment built here
        /// starts with " AND ". Search, filter and clear each replace it, and it survives screen
        /// changes.
        /// </summary>
        private string sorgu = "";
        /// <summary>
        /// Rows from the last listeyukle; List1_ItemClick reads the first table by list position.
        /// </summary>
        private DataSet dt;
        private DataSet dt1;
        private ListView list1;
        private ListView list2;
        private ArrayAdapter adapter2;
        private TextView geriy;
        private TextView yardim;
        private TextView arabtn;
        private TextView jtntxt;
        private TextView temizlebtn;
        private TextView gerih;
        private TextView geri;
        private TextView hazir_btn;
        private TextView filtre_btn;
        private TextView gerif;
        private TextView filtreu;
        private TextView filtres;
        private TextView ads;
        private TextView tsl;
        private TextView takim1;
        private TextView yorum_txt;
        private TextView yorum1_txt;
        private TextView ms1_txt;
        private TextView ms0_txt;
        private TextView ms2_txt;
        private TextView i1_txt;
        private TextView i0_txt;
        private TextView i2_txt;
        private TextView alt_txt;
        private TextView ust_txt;
        private TextView var_txt;
        private TextView yok_txt;
        private TextView im11_txt;
        private TextView im01_txt;
        private TextView im21_txt;
        private TextView im10_txt;
        private TextView im00_txt;
        private TextView im20_txt;
        private TextView im12_txt;
        private TextView im02_txt;
        private TextView im22_txt;
        private RadioButton ms1;
        private RadioButton ms0;
        private RadioButton ms2;
        private RadioButton i1;
        private RadioButton i0;
        private RadioButton i2;
        private RadioButton alt;
        private RadioButton ust;
        private RadioButton var;
        private RadioButton yok;
        private RadioButton im11;
        private RadioButton im01;
        private RadioButton im21;
        private RadioButton im10;
        private RadioButton im00;
        private RadioButton im20;
        private RadioButton im12;
        private RadioButton im02;
        private RadioButton im22;
        private EditText aratxt;
        private EditText mstxt;
        private EditText itxt;
        private EditText autxt;
        private EditText vytxt;
        private EditText imstxt;
        private InputMethodManager imm;
        /// <summary>
        /// The device id is read before goster because the membership request needs it. No layout
        /// is set here; the first SetContentView happens in Ws_uyesorCompleted.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            tl = (TelephonyManager)GetSystemService(TelephonyService);
            imei = tl.DeviceId;
            ads = FindViewById<TextView>(Resource.Id.adi);
            goster();
        }

        //KUPON GÖRÜNTÜLEME
        private void Hazir_btn_Click(object sender, EventArgs e)
        {
            // Removing before adding keeps exactly one handler attached even if the button is
            // pressed several times, so each request opens the coupon screen once.
            ws.kuponCompleted -= Ws_kuponCompleted;
            ws.kuponCompleted += Ws_kuponCompleted;
            ws.kuponAsync();

        }

        //KUPON GÖRÜNTÜLEME
        private void Ws_kuponCompleted(object sender, iddaa1.kuponCompletedEventArgs e)
        {
            // Builds one line per row of the first table from ws.kupon(). Example: kuponadi "A",
            // kod 5, takim1 "X", takim2 "Y", tahmin "1", yuzde 70 gives "A  5  X  vs  Y 1  %70".
            SetContentView(Resource.Layout.Kupon);
            gerih = FindViewById<TextView>(Resource.Id.geri);
            gerih.Click += Gerih_Click;
            list2 = FindViewById<ListView>(Resource.Id.list2);
            dt1 = ws.kupon();
            // The array is sized to the row count, so index i holds row i; an empty table shows an
            // empty list.
            string[] satirlar = new string[dt1.Tables[0].Rows.Count];
            for (int i = 0; i < dt1.Tables[0].Rows.Count; i++)
            {
                satirlar[i] = dt1.Tables[0].Rows[i]["kuponadi"] + "  " + dt1.Tables[0].Rows[i]["kod"].ToString() + "  " + dt1.Tables[0].Rows[i]["takim1"] + "  vs  " + dt1.Tables[0].Rows[i]["takim2"] + " " + dt1.Tables[0].Rows[i]["tahmin"] + "  %" + dt1.Tables[0].Rows[i]["yuzde"];
            }
            adapter2 = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, satirlar);
            list2.Adapter = adapter2;
        }

        //KUPON GERI
        private void Gerih_Click(object sender, EventArgs e)
        {
            // Main is inflated again here, so listeyukle must look up every view and attach every
            // handler anew.
            SetContentView(Resource.Layout.Main);
            listeyukle();
        }

        public void goster()
        {
            // goster runs again after a successful sign-up; the removal keeps a single handler on
            // uyesorCompleted.
            ws.uyesorCompleted -= Ws_uyesorCompleted;
            ws.uyesorCompleted += Ws_uyesorCompleted;
            ws.uyesorAsync(imei);
        }

        //UYE VARMI YOKMU SORGU
        private void Ws_uyesorCompleted(object sender, iddaa1.uyesorCompletedEventArgs e)
        {
            // A single-space result means no member for this device id; any other value is taken
            // as the member's name. Members get the Main layout, and tumunugonderAsync starts with
            // the current sorgu; its handler builds the list.
            if (ws.uyesor(imei) != " ")
            {
                adi = ws.uyesor(imei);
                SetContentView(Resource.Layout.Main);
                ads = FindViewById<TextView>(Resource.Id.adi);
                ads.Text = adi;
                ws.tumunugonderCompleted -= Ws_tumunugonderCompleted;
                ws.tumunugonderCompleted += Ws_tumunugonderCompleted;
                ws.tumunugonderAsync(sorgu);
            }
            else
            {
                // Non-members get the Login layout; the save button validates the form before any
                // sign-up request is sent.
                SetContentView(Resource.Layout.Login);
                Button kaydet = FindViewById<Button>(Resource.Id.kaydet);
                kaydet.Click += Kaydet_Click;
            }

        }

        //UYE OLMAK İÇİN KAYIT SAYFASININ BUTON İŞLEMİ
        private void Kaydet_Click(object sender, EventArgs e)
        {
            string ad = FindViewById<EditText>(Resource.Id.username).Text;
            string sehir = FindViewById<EditText>(Resource.Id.city).Text;
            string ülke = FindViewById<EditText>(Resource.Id.country).Text;
            // tel falls back to 0 when the phone text is empty, non-numeric or outside the long
            // range, so the check below treats it as missing. Example: "123abc" throws and becomes
            // 0, "0123" becomes 123, and "0" also counts as missing.
            long tel;
            try
            {
                tel = Convert.ToInt64(FindViewById<EditText>(Resource.Id.phone).Text);
            }
            catch
            {
                tel = 0;
            }

            // All four values are required; only exactly empty text is rejected, so a name of
            // spaces passes.
            if (ad == "" || sehir == "" || ülke == "" || tel == 0)
            {
                Toast.MakeText(this, "Lütfen bilgilerinizi tamamlayınız! Please fill in the gaps!", ToastLength.Short).Show();

            }
            else
            {
                ws.uyeekleCompleted -= Ws_uyeekleCompleted;
                ws.uyeekleCompleted += Ws_uyeekleCompleted;
                ws.uyeekleAsync(imei, ad, sehir, ülke, tel);
            }



        }

        //UYE OLMAK İÇİN KAYIT SORGUSU
        private void Ws_uyeekleCompleted(object sender, iddaa1.uyeekleCompletedEventArgs e)
        {
            // A set Error means the sign-up request failed and the user stays on the form to
            // retry. On success goster re-runs the member check, which loads Main if the service
            // now returns a name for this device id.
            if (e.Error != null)
            {
                Toast.MakeText(this, "Üyeliğiniz tamamlanamadı. Your account could not be activated", ToastLength.Short).Show();
                return;
            }
            Toast.MakeText(this, "Üyeliğiniz tamamlandı. Your account activate successfully", ToastLength.Short).Show();
            goster();

        }


        //GÖSTER BUTONUNUN İŞLEMİ
        private void Ws_tumunugonderCompleted(object sender, iddaa1.tumunugonderCompletedEventArgs e)
        {
            // The list is built only once tumunugonder completes; listeyukle then fetches the rows
            // itself with the current sorgu.
            listeyukle();
        }

        //MAÇLARIN HERHANGİ BİRİNE TIKLANINCA
        private void List1_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Opening a match starts the token deduction with tg = 1 before the detail layout is
            // shown. e.Position can index dt directly because listeyukle adds one list item per
            // row, in row order.
            tg = 1;
            eksilti();
            SetContentView(Resource.Layout.TakimYorum);
            takim1 = FindViewById<TextView>(Resource.Id.takim1);
            takim1.Text = dt.Tables[0].Rows[e.Position]["kod"] + " - " + dt.Tables[0].Rows[e.Position]["takim1"].ToString().Trim().ToUpper() + " vs " + dt.Tables[0].Rows[e.Position]["takim2"].ToString().Trim().ToUpper();
            tsl = FindViewById<TextView>(Resource.Id.tarihsaatlig);
            // kods, takimlars and tarihs are kept for kayitekle. tarihs joins the first 10
            // characters of tarih with the five characters from index 11 of saat; both strings
            // must be at least that long or Substring throws.
            kods = Convert.ToInt16(dt.Tables[0].Rows[e.Position]["kod"]);
            takimlars = dt.Tables[0].Rows[e.Position]["takim1"].ToString().Trim() + " vs " + dt.Tables[0].Rows[e.Position]["takim2"].ToString().Trim();
            tarihs = dt.Tables[0].Rows[e.Position]["tarih"].ToString().Substring(0, 10) + " " + dt.Tables[0].Rows[e.Position]["saat"].ToString().Substring(11, 5);
            tsl.Text = "Date: " + dt.Tables[0].Rows[e.Position]["tarih"].ToString().Substring(0, 10) + " Time: " + dt.Tables[0].Rows[e.Position]["saat"].ToString().Substring(11, 5) + " League: " + dt.Tables[0].Rows[e.Position]["lig"];

            // Each label keeps its layout text and gets the row value appended with +=, so it
            // shows both. Only the three ms labels are clickable, and tapping one saves that label
            // as a prediction.
            ms1_txt = FindViewById<TextView>(Resource.Id.ms1_txt);
            ms1_txt.Text += dt.Tables[0].Rows[e.Position]["ms1"].ToString();
            ms1_txt.Click += Ms1_txt_Click;
            ms0_txt = FindViewById<TextView>(Resource.Id.ms0_txt);
            ms0_txt.Text += dt.Tables[0].Rows[e.Position]["ms0"].ToString();
            ms0_txt.Click += Ms0_txt_Click;
            ms2_txt = FindViewById<TextView>(Resource.Id.ms2_txt);
            ms2_txt.Text += dt.Tables[0].Rows[e.Position]["ms2"].ToString();
            ms2_txt.Click += Ms2_txt_Click;
            i1_txt = FindViewById<TextView>(Resource.Id.i1_txt);
            i1_txt.Text += dt.Tables[0].Rows[e.Position]["i1"].ToString();
            i0_txt = FindViewById<TextView>(Resource.Id.i0_txt);
            i0_txt.Text += dt.Tables[0].Rows[e.Position]["i0"].ToString();
            i2_txt = FindViewById<TextView>(Resource.Id.i2_txt);
            i2_txt.Text += dt.Tables[0].Rows[e.Position]["i2"].ToString();
            alt_txt = FindViewById<TextView>(Resource.Id.alt_txt);
            alt_txt.Text += dt.Tables[0].Rows[e.Position]["alt"].ToString();
            ust_txt = FindViewById<TextView>(Resource.Id.ust_txt);
            ust_txt.Text += dt.Tables[0].Rows[e.Position]["ust"].ToString();
            var_txt = FindViewById<TextView>(Resource.Id.var_txt);
            var_txt.Text += dt.Tables[0].Rows[e.Position]["var"].ToString();
            yok_txt = FindViewById<TextView>(Resource.Id.yok_txt);
            yok_txt.Text += dt.Tables[0].Rows[e.Position]["yok"].ToString();
            im11_txt = FindViewById<TextView>(Resource.Id.im11_txt);
            im11_txt.Text += dt.Tables[0].Rows[e.Position]["im11"].ToString();
            im01_txt = FindViewById<TextView>(Resource.Id.im01_txt);
            im01_txt.Text += dt.Tables[0].Rows[e.Position]["im01"].ToString();
            im21_txt = FindViewById<TextView>(Resource.Id.im21_txt);
            im21_txt.Text += dt.Tables[0].Rows[e.Position]["im21"].ToString();
            im10_txt = FindViewById<TextView>(Resource.Id.im10_txt);
            im10_txt.Text += dt.Tables[0].Rows[e.Position]["im10"].ToString();
            im00_txt = FindViewById<TextView>(Resource.Id.im00_txt);
            im00_txt.Text += dt.Tables[0].Rows[e.Position]["im00"].ToString();
            im20_txt = FindViewById<TextView>(Resource.Id.im20_txt);
            im20_txt.Text += dt.Tables[0].Rows[e.Position]["im20"].ToString();
            im12_txt = FindViewById<TextView>(Resource.Id.im12_txt);
            im12_txt.Text += dt.Tables[0].Rows[e.Position]["im12"].ToString();
            im02_txt = FindViewById<TextView>(Resource.Id.im02_txt);
            im02_txt.Text += dt.Tables[0].Rows[e.Position]["im02"].ToString();
            im22_txt = FindViewById<TextView>(Resource.Id.im22_txt);
            im22_txt.Text += dt.Tables[0].Rows[e.Position]["im22"].ToString();

            // The comment field is appended to the label's layout text, so the checks below look
            // at the combined text.
            yorum_txt = FindViewById<TextView>(Resource.Id.yorumtxt);
            yorum_txt.Text += dt.Tables[0].Rows[e.Position]["yorum"].ToString();
            yorum1_txt = FindViewById<TextView>(Resource.Id.yorum1txt);
            yorum1_txt.Text += "Suggestion:";
            // The character at index 7 of the combined text picks the note: "L" adds the
            // league-data note and "A" the vs-data note. The Length > 7 guard keeps Substring in
            // range. The 60-character check runs independently of these two.
            if (yorum_txt.Text.Length > 7 && yorum_txt.Text.Substring(7, 1) == "L")
            {
                yorum1_txt.Text += " There isn't enought league data.";
            }
            if (yorum_txt.Text.Length > 7 && yorum_txt.Text.Substring(7, 1) == "A")
            {
                yorum1_txt.Text += " There isn't enought vs match data.";
            }
            if (yorum_txt.Text.Length > 60)
            {
                yorum1_txt.Text += " There isn't enought vs match data.";
            }

            // Back returns to Main and rebuilds the list with the unchanged sorgu.
            geri = FindViewById<TextView>(Resource.Id.geri);
            geri.Click += Geri_Click;
        }

        /// <summary>
        /// The saved prediction is the whole label text, layout prefix plus appended odds value.
        /// </summary>
        private void Ms2_txt_Click(object sender, EventArgs e)
        {
            kayitekle(ms2_txt.Text);
        }

        private void Ms0_txt_Click(object sender, EventArgs e)
        {
            kayitekle(ms0_txt.Text);
        }

        private void Ms1_txt_Click(object sender, EventArgs e)
        {
            kayitekle(ms1_txt.Text);
        }
        //TAHMINI TELEFONDAKI maclarim VERITABANINA KAYDETME
        public void kayitekle(string tahmins)
        {
            // CREATE TABLE IF NOT EXISTS lets every save run it safely against an existing table.
            // The table has no key, so saving the same prediction twice stores two rows.
            tabloekle = "CREATE TABLE IF NOT EXISTS maclarim (kod INTEGER, takimlar TEXT, tarih TEXT, tahmin TEXT)";
            macekle = "INSERT INTO maclarim (kod, takimlar, tarih, tahmin) VALUES (@kod, @takimlar, @tarih, @tahmin)";
            string yol = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DatabaseName);
            // Values are bound as named parameters, and the using block closes the connection
            // before the toast is shown.
            using (SqliteConnection baglanti = new SqliteConnection("Data Source=" + yol))
            {
                baglanti.Open();
                new SqliteCommand(tabloekle, baglanti).ExecuteNonQuery();
                SqliteCommand komut = new SqliteCommand(macekle, baglanti);
                komut.Parameters.AddWithValue("@kod", kods);
                komut.Parameters.AddWithValue("@takimlar", takimlars);
                komut.Parameters.AddWithValue("@tarih", tarihs);
                komut.Parameters.AddWithValue("@tahmin", tahmins);
                komut.ExecuteNonQuery();
            }
            Toast.MakeText(this, "Tahmininiz kaydedildi. Your prediction is saved", ToastLength.Short).Show();
        }
        public void jetonsor()
        {
            // Same remove-then-add pattern as the other requests; listeyukle calls this on every
            // rebuild.
            ws.jsorCompleted -= Ws_jsorCompleted;
            ws.jsorCompleted += Ws_jsorCompleted;
            ws.jsorAsync(imei);
        }

        //UYEYE AİT JETON DEĞERİ
        private void Ws_jsorCompleted(object sender, iddaa1.jsorCompletedEventArgs e)
        {
            // The count is converted to a 16-bit value. A positive count updates the label on the
            // current layout; zero or less shows a toast and closes the activity with Finish.
            jtn = Convert.ToInt16(ws.jsor(imei));
            if (jtn > 0)
            {
                jtntxt = FindViewById<TextView>(Resource.Id.jtntxt);
                jtntxt.Text = "Jeton: " + Convert.ToString(jtn);
            }
            else
            {
                Toast.MakeText(this, "Jetonunuz bitti. Lütfen ücretli sürümü yükleyin.", ToastLength.Short).Show();
                Finish();
            }
        }

        //TAKİMLARI İNCELEME İÇİN JETON DÜŞME İŞLEMİ
        public void eksilti()
        {
            // Starts the deduction with tg and the device id; the label shows the new count only
            // when listeyukle next calls jetonsor.
            ws.eksiltCompleted += Ws_eksiltCompleted;
            ws.eksiltAsync(tg, imei);
        }

        //JETON DÜŞME SORGUSU
        private void Ws_eksiltCompleted(object sender, iddaa1.eksiltCompletedEventArgs e)
        {

        }

        //LİSTEYİ OLUŞTURUYOR
        public void listeyukle()
        {
            // CurrentFocus can be null when no view has focus. The resulting exception is
            // swallowed, so hiding the keyboard never stops the rebuild.
            try
            {
                imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }
            catch { }
            // The label is looked up before jetonsor so that the count lands on the layout that is
            // currently shown.
            jtntxt = FindViewById<TextView>(Resource.Id.jtntxt);
            jetonsor();

            // Removing before adding matters because search and clear call listeyukle without
            // inflating a new layout, so these same views would otherwise collect duplicate
            // handlers.
            hazir_btn = FindViewById<TextView>(Resource.Id.hazir_btn);
            hazir_btn.Click -= Hazir_btn_Click;
            hazir_btn.Click += Hazir_btn_Click;
            arabtn = FindViewById<TextView>(Resource.Id.arabtn);
            arabtn.Click -= Arabtn_Click;
            arabtn.Click += Arabtn_Click;
            yardim = FindViewById<TextView>(Resource.Id.yardimbtn);
            yardim.Click -= Yardim_Click;
            yardim.Click += Yardim_Click;
            temizlebtn = FindViewById<TextView>(Resource.Id.temizleme);
            temizlebtn.Click -= Temizlebtn_Click;
            temizlebtn.Click += Temizlebtn_Click;
            filtre_btn = FindViewById<TextView>(Resource.Id.filtre_btn);
            filtre_btn.Click -= Filtre_btn_Click;
            filtre_btn.Click += Filtre_btn_Click;

            ads = FindViewById<TextView>(Resource.Id.adi);
            ads.Text = adi;
            aratxt = FindViewById<EditText>(Resource.Id.aratxt);
            list1 = FindViewById<ListView>(Resource.Id.list1);
            // Rows are fetched with the current sorgu, which is empty after clear or reset.
            dt = ws.tumunugonder(sorgu);

            // One item per row, in row order, with id equal to the row index. tarih keeps the
            // first 10 characters of the tarih column, and saat the 8 characters from index 11 of
            // that same column.
            List<macliste> items = new List<macliste>();
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
            {
                items.Add(new macliste()
                {
                    id = i,
                    kod = dt.Tables[0].Rows[i]["kod"].ToString(),
                    lig = dt.Tables[0].Rows[i]["lig"].ToString(),
                    tarih = dt.Tables[0].Rows[i]["tarih"].ToString().Substring(0, 10),
                    saat = dt.Tables[0].Rows[i]["tarih"].ToString().Substring(11, 8),
                    takim1 = dt.Tables[0].Rows[i]["takim1"].ToString(),
                    takim2 = dt.Tables[0].Rows[i]["takim2"].ToString()
                });
            }
            list1.Adapter = new CustomAdapter(this, items);
            list1.ItemClick -= List1_ItemClick;
            list1.ItemClick += List1_ItemClick;
        }
        #region Filtreleme Sistemi
        //YARDIM BÖLÜMÜNDEN GELİYOR
        private void Yardim_Click(object sender, EventArgs e)
        {
            // The help page has only a back control, and it reloads Main through listeyukle.
            SetContentView(Resource.Layout.Help);
            geriy = FindViewById<TextView>(Resource.Id.geriy);
            geriy.Click += Geriy_Click;

        }

        //YARDIM BÖLÜMÜNDEN GELİYOR
        private void Geriy_Click(object sender, EventArgs e)
        {
            SetContentView(Resource.Layout.Main);
            listeyukle();
        }

        //AMACA UYGUN ARAMA İÇİN TEMİZLEME İŞLEMİ
        private void Temizlebtn_Click(object sender, EventArgs e)
        {
            // Clearing drops any search or filter condition, then reloads on the same layout,
            // which is why listeyukle removes handlers before adding them.
            sorgu = "";
            aratxt.Text = "";
            listeyukle();
        }

        //TAKIM ARAMA İŞLEMİ
        private void Arabtn_Click(object sender, EventArgs e)
        {
            // Empty search text clears the condition without a reload; the next rebuild shows the
            // list with no condition.
            if (aratxt.Text == "")
            {
                sorgu = "";
                return;
            }
            else
            {
                // Single quotes are doubled so that a team name containing an apostrophe stays
                // inside the quoted LIKE pattern.
                string ara = aratxt.Text.Replace("'", "''");
                try
                {

                    // If the whole text parses as an unsigned 16-bit number (0 to 65535), a code
                    // match is added before the text matches; otherwise Convert throws and only
                    // lig, takim1 and takim2 are searched. Example: "12" gives " AND kod=12 OR lig
                    // like '%12%' OR takim1 like '%12%' OR takim2 like '%12%'". The new sorgu
                    // replaces any earlier filter condition.
                    string kodara = Convert.ToString(Convert.ToUInt16(aratxt.Text));
                    sorgu = " AND kod=" + kodara + " OR lig like '%" + ara + "%' OR takim1 like '%" + ara + "%' OR takim2 like '%" + ara + "%'";
                }
                catch
                {
                    sorgu = " AND lig like '%" + ara + "%' OR takim1 like '%" + ara + "%' OR takim2 like '%" + ara + "%'";
                }
            }

            listeyukle();
        }

        //FİLTRELEME İŞLEMİ
        private void Filtre_btn_Click(object sender, EventArgs e)
        {
            // Loads the filter page and wires its controls; nothing is applied until the apply
            // button runs filtrele. Each option is a RadioButton whose handler clears its own
            // group, checks itself and focuses the group's number box, so each group holds one
            // choice.
            SetContentView(Resource.Layout.Filtre);
            mstxt = FindViewById<EditText>(Resource.Id.mstxt);
            itxt = FindViewById<EditText>(Resource.Id.itxt);
            autxt = FindViewById<EditText>(Resource.Id.autxt);
            vytxt = FindViewById<EditText>(Resource.Id.vytxt);
            imstxt = FindViewById<EditText>(Resource.Id.imstxt);

            gerif = FindViewById<TextView>(Resource.Id.gerif);
            gerif.Click += Gerif_Click;

            filtreu = FindViewById<TextView>(Resource.Id.filtreu);
            filtreu.Click += Filtreu_Click;

            filtres = FindViewById<TextView>(Resource.Id.filtres);
            filtres.Click += Filtres_Click;


            ms1 = FindViewById<RadioButton>(Resource.Id.ms1txt);
            ms1.Click += Ms1_Click;
            ms0 = FindViewById<RadioButton>(Resource.Id.ms0txt);
            ms0.Click += Ms0_Click;
            ms2 = FindViewById<RadioButton>(Resource.Id.ms2txt);
            ms2.Click += Ms2_Click;
            i1 = FindViewById<RadioButton>(Resource.Id.i1txt);
            i1.Click += İ1_Click;
            i0 = FindViewById<RadioButton>(Resource.Id.i0txt);
            i0.Click += İ0_Click;
            i2 = FindViewById<RadioButton>(Resource.Id.i2txt);
            i2.Click += İ2_Click;
            alt = FindViewById<RadioButton>(Resource.Id.alttxt);
            alt.Click += Alt_Click;
            ust = FindViewById<RadioButton>(Resource.Id.usttxt);
            ust.Click += Ust_Click;
            var = FindViewById<RadioButton>(Resource.Id.vartxt);
            var.Click += Var_Click;
            yok = FindViewById<RadioButton>(Resource.Id.yoktxt);
            yok.Click += Yok_Click;
            im11 = FindViewById<RadioButton>(Resource.Id.im11txt);
            im11.Click += İm11_Click;
            im01 = FindViewById<RadioButton>(Resource.Id.im01txt);
            im01.Click += İm01_Click;
            im21 = FindViewById<RadioButton>(Resource.Id.im21txt);
            im21.Click += İm21_Click;
            im10 = FindViewById<RadioButton>(Resource.Id.im10txt);
            im10.Click += İm10_Click;
            im00 = FindViewById<RadioButton>(Resource.Id.im00txt);
            im00.Click += İm00_Click;
            im20 = FindViewById<RadioButton>(Resource.Id.im20txt);
            im20.Click += İm20_Click;
            im12 = FindViewById<RadioButton>(Resource.Id.im12txt);
            im12.Click += İm12_Click;
            im02 = FindViewById<RadioButton>(Resource.Id.im02txt);
            im02.Click += İm02_Click;
            im22 = FindViewById<RadioButton>(Resource.Id.im22txt);
            im22.Click += İm22_Click;
        }

        /// <summary>
        /// The nine im options share one number box, and imc clears all nine, so only one of them
        /// is checked at a time.
        /// </summary>
        private void İm22_Click(object sender, EventArgs e)
        {
            imc();
            im22.Checked = true;
        }

        private void İm02_Click(object sender, EventArgs e)
        {
            imc();
            im02.Checked = true;
        }

        private void İm12_Click(object sender, EventArgs e)
        {
            imc();
            im12.Checked = true;
        }

        private void İm20_Click(object sender, EventArgs e)
        {
            imc();
            im20.Checked = true;
        }

        private void İm00_Click(object sender, EventArgs e)
        {
            imc();
            im00.Checked = true;
        }

        private void İm10_Click(object sender, EventArgs e)
        {
            imc();
            im10.Checked = true;
        }

        private void İm21_Click(object sender, EventArgs e)
        {
            imc();
            im21.Checked = true;
        }

        private void İm01_Click(object sender, EventArgs e)
        {
            imc();
            im01.Checked = true;
        }

        private void İm11_Click(object sender, EventArgs e)
        {
            imc();
            im11.Checked = true;
        }

        /// <summary>
        /// var and yok share vytxt; vyc clears both before one is checked.
        /// </summary>
        private void Yok_Click(object sender, EventArgs e)
        {
            vyc();
            yok.Checked = true;
        }

        private void Var_Click(object sender, EventArgs e)
        {
            vyc();
            var.Checked = true;
        }

        /// <summary>
        /// alt and ust share autxt; auc clears both before one is checked.
        /// </summary>
        private void Ust_Click(object sender, EventArgs e)
        {
            auc();
            ust.Checked = true;
        }

        private void Alt_Click(object sender, EventArgs e)
        {
            auc();
            alt.Checked = true;
        }

        /// <summary>
        /// The three i options share itxt; isc clears the group first.
        /// </summary>
        private void İ2_Click(object sender, EventArgs e)
        {
            isc();
            i2.Checked = true;
        }

        private void İ0_Click(object sender, EventArgs e)
        {
            isc();
            i0.Checked = true;
        }

        private void İ1_Click(object sender, EventArgs e)
        {
            isc();
            i1.Checked = true;
        }

        /// <summary>
        /// The three ms options share mstxt; msc clears the group first.
        /// </summary>
        private void Ms2_Click(object sender, EventArgs e)
        {
            msc();
            ms2.Checked = true;
        }

        private void Ms0_Click(object sender, EventArgs e)
        {
            msc();
            ms0.Checked = true;
        }

        private void Ms1_Click(object sender, EventArgs e)
        {
            msc();
            ms1.Checked = true;
        }

        //MS SEÇİLDİĞİ ZAMAN DİĞERLERİNİ KAPATIP SADECE MS YAZDIRABILMEK İÇİN
        private void msc()
        {
            // The group is unchecked before the caller checks the tapped button; checking first
            // would be undone here. Focus then moves to mstxt, and the keyboard is requested so
            // the threshold can be typed at once.
            ms1.Checked = false;
            ms0.Checked = false;
            ms2.Checked = false;
            mstxt.RequestFocus();
            imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(mstxt, ShowFlags.Implicit);
        }

        //İ SEÇİLDİĞİ ZAMAN DİĞERLERİNİ KAPATIP SADECE İ YAZDIRABILMEK İÇİN
        private void isc()
        {
            // Same pattern for the i group and its box itxt.
            i1.Checked = false;
            i0.Checked = false;
            i2.Checked = false;
            itxt.RequestFocus();
            imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(itxt, ShowFlags.Implicit);
        }

        //AU SEÇİLDİĞİ ZAMAN DİĞERLERİNİ KAPATIP SADECE AU YAZDIRABILMEK İÇİN
        private void auc()
        {
            // Same pattern for alt and ust, focusing autxt.
            alt.Checked = false;
            ust.Checked = false;
            autxt.RequestFocus();
            imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(autxt, ShowFlags.Implicit);
        }

        //VY SEÇİLDİĞİ ZAMAN DİĞERLERİNİ KAPATIP SADECE VY YAZDIRABILMEK İÇİN
        private void vyc()
        {
            // Same pattern for var and yok, focusing vytxt.
            var.Checked = false;
            yok.Checked = false;
            vytxt.RequestFocus();
            imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(vytxt, ShowFlags.Implicit);
        }

        //IM SEÇİLDİĞİ ZAMAN DİĞERLERİNİ KAPATIP SADECE IM YAZDIRABILMEK İÇİN
        private void imc()
        {
            // All nine im options are cleared, not just one row of three, which makes them a
            // single group.
            im11.Checked = false;
            im01.Checked = false;
            im21.Checked = false;
            im10.Checked = false;
            im00.Checked = false;
            im20.Checked = false;
            im12.Checked = false;
            im02.Checked = false;
            im22.Checked = false;
            imstxt.RequestFocus();
            imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(imstxt, ShowFlags.Implicit);
        }

        //FİLTRELEME ÖZELLİĞİ
        public void filtrele()
        {
            // Rebuilds sorgu from scratch. Any number box that does not parse as an
            // invariant-culture float is reset to "0". Example: ms1 checked with "1.5" and alt
            // checked with "2" gives " AND ms1>=1.5 AND alt>=2"; "1,5" fails to parse and becomes
            // "0".
            double sayi;
            sorgu = "";
            if (!double.TryParse(mstxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
                mstxt.Text = "0";
            if (!double.TryParse(itxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
                itxt.Text = "0";
            if (!double.TryParse(autxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
                autxt.Text = "0";
            if (!double.TryParse(vytxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
                vytxt.Text = "0";
            if (!double.TryParse(imstxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi))
                imstxt.Text = "0";

            // Each else-if chain adds at most one clause, and a group with nothing checked adds
            // none even when its box holds a value.
            if (ms1.Checked)
                sorgu = sorgu + " AND ms1>=" + mstxt.Text;
            else if (ms0.Checked)
                sorgu = sorgu + " AND ms0>=" + mstxt.Text;
            else if (ms2.Checked)
                sorgu = sorgu + " AND ms2>=" + mstxt.Text;

            if (i1.Checked)
                sorgu = sorgu + " AND i1>=" + itxt.Text;
            else if (i0.Checked)
                sorgu = sorgu + " AND i0>=" + itxt.Text;
            else if (i2.Checked)
                sorgu = sorgu + " AND i2>=" + itxt.Text;

            if (alt.Checked)
                sorgu = sorgu + " AND alt>=" + autxt.Text;
            else if (ust.Checked)
                sorgu = sorgu + " AND ust>=" + autxt.Text;

            if (var.Checked)
                sorgu = sorgu + " AND var>=" + vytxt.Text;
            else if (yok.Checked)
                sorgu = sorgu + " AND yok>=" + vytxt.Text;

            // The nine im options are split over three chains, but imc keeps at most one of the
            // nine checked, so at most one im clause is added in total.
            if (im11.Checked)
                sorgu = sorgu + " AND im11>=" + imstxt.Text;
            else if (im01.Checked)
                sorgu = sorgu + " AND im01>=" + imstxt.Text;
            else if (im21.Checked)
                sorgu = sorgu + " AND im21>=" + imstxt.Text;

            if (im10.Checked)
                sorgu = sorgu + " AND im10>=" + imstxt.Text;
            else if (im00.Checked)
                sorgu = sorgu + " AND im00>=" + imstxt.Text;
            else if (im20.Checked)
                sorgu = sorgu + " AND im20>=" + imstxt.Text;

            if (im12.Checked)
                sorgu = sorgu + " AND im12>=" + imstxt.Text;
            else if (im02.Checked)
                sorgu = sorgu + " AND im02>=" + imstxt.Text;
            else if (im22.Checked)
                sorgu = sorgu + " AND im22>=" + imstxt.Text;
        }

        //FİLTRE SIFIRLAMA BUTONU
        private void Filtres_Click(object sender, EventArgs e)
        {
            // Clears the condition and all five boxes; calling the five group helpers unchecks
            // every option. Each helper also moves focus and asks for the keyboard, with msc last
            // so mstxt ends focused, and the keyboard is then hidden again. The page stays open.
            sorgu = "";
            mstxt.Text = "";
            itxt.Text = "";
            autxt.Text = "";
            vytxt.Text = "";
            imstxt.Text = "";
            imc();
            isc();
            auc();
            vyc();
            msc();
            try
            {
                imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }
            catch { }
        }

        //FİLTRE UYGULA BUTONU
        private void Filtreu_Click(object sender, EventArgs e)
        {
            // The keyboard is hidden before the layout swap, while CurrentFocus still belongs to
            // the filter page. filtrele rebuilds sorgu from the filter page, then Main is loaded
            // and listeyukle fetches rows with the new condition.
            try
            {
                imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }
            catch { }
            filtrele();
            SetContentView(Resource.Layout.Main);
            listeyukle();
        }

        //FİLTRE BÖLÜMÜNDEN GERİ BUTONU
        private void Gerif_Click(object sender, EventArgs e)
        {
            // Going back without applying leaves sorgu unchanged, including a value emptied by the
            // reset button, so the list reflects whatever condition was last set.
            try
            {
                imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }
            catch { }
            SetContentView(Resource.Layout.Main);
            listeyukle();
        }
        #endregion

        //TAKİMLARI İNCELE BUTONUN KENDİ İÇERİĞİ
        private void Geri_Click(object sender, EventArgs e)
        {
            // Leaving match details reinflates Main, so listeyukle rebinds all views and reloads
            // the rows with the current sorgu.
            SetContentView(Resource.Layout.Main);
            listeyukle();
        }
    }
}
