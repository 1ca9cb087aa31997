/*
 * Drives the app end to end through the Cihaz device class. Each test starts a device for an IMEI,
 * sends tap, type and pick commands, and checks the screen text that each command returns. Most
 * tests use a fresh random IMEI so their members never collide in the shared server database. Uye
 * brings a device to the main list as a new member holding three tokens, and Satirlar counts the
 * adapter rows in a screen dump.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Android.Runtime;
using Mono.Data.Sqlite;
using Xunit;

//UYGULAMA, CIHAZ STAND-IN'INDE KULLANICININ GIRDILERIYLE SURULUR (SUNUCU stubs/server CALISIYOR OLMALI)
public class IslerTest
{
    /// <summary>
    /// Starting the device runs the app's launcher and all work it queues, so a new IMEI lands on
    /// the registration screen. The four fields are typed but not saved, which leaves the caller to
    /// tap kaydet.
    /// </summary>
    private static Cihaz Doldur(string imei)
    {
        Cihaz cihaz = new Cihaz(imei);
        cihaz.Uygula("type username Ali");
        cihaz.Uygula("type city İzmir");
        cihaz.Uygula("type country Türkiye");
        cihaz.Uygula("type phone 5551234567");
        return cihaz;
    }

    private static Cihaz Uye()
    {
        Cihaz cihaz = Doldur(Guid.NewGuid().ToString("N"));
        cihaz.Uygula("tap kaydet");
        return cihaz;
    }

    /// <summary>
    /// This matches the lines that Ekran writes for each adapter row, such as "  2: ...", so a list
    /// of four rows gives 4. View lines start with the view's name instead of two spaces and are
    /// not counted.
    /// </summary>
    private static int Satirlar(string ekran)
    {
        return Regex.Matches(ekran, @"^  \d+: ", RegexOptions.Multiline).Count;
    }

    [Fact]
    public void Baslangic_YeniImeiLoginUyeMainGorur()
    {
        Assert.Contains("kaydet Button: Kaydet", new Cihaz(Guid.NewGuid().ToString("N")).Ekran());
        string imei = Guid.NewGuid().ToString("N");
        // A second Cihaz with the same IMEI is a fresh app start, so seeing the member's name
        // there proves the registration was stored on the server.
        Doldur(imei).Uygula("tap kaydet");
        Assert.Contains("adi TextView: Ali", new Cihaz(imei).Ekran());
    }

    [Fact]
    public void Kayit_UyeEklenirMainAcilir()
    {
        string ekran = Doldur(Guid.NewGuid().ToString("N")).Uygula("tap kaydet");
        Assert.Contains("toast: Üyeliğiniz tamamlandı", ekran);
        Assert.Contains("adi TextView: Ali", ekran);
    }

    [Theory]
    [InlineData("type username ")]
    [InlineData("type phone 555-abc")]
    public void Kayit_EksikYaDaSayiOlmayanBilgiReddedilir(string komut)
    {
        string imei = Guid.NewGuid().ToString("N");
        Cihaz cihaz = Doldur(imei);
        // "type username " splits into three parts with an empty third, which clears the field.
        // The phone case leaves letters in a field that must be numeric.
        cihaz.Uygula(komut);
        string ekran = cihaz.Uygula("tap kaydet");
        Assert.Contains("Please fill in the gaps!", ekran);
        // A fresh start that still shows the register button proves nothing was stored.
        Assert.Contains("kaydet Button", new Cihaz(imei).Ekran());
    }

    [Fact]
    public void Liste_JetonVeMaclarGosterilir()
    {
        string ekran = Doldur(Guid.NewGuid().ToString("N")).Uygula("tap kaydet");
        Assert.Contains("jtntxt TextView: Jeton: 3", ekran);
        Assert.Contains("  0: 101 | Süper Lig | 2027-01-16 | 19:00:00 | Galatasaray | Fenerbahçe", ekran);
        // Three tokens is the starting balance the server gives a new member. Four rows are
        // expected before any search or filter.
        Assert.Equal(4, Satirlar(ekran));
    }

    [Fact]
    public void Detay_OranlarGosterilirJetonDuser()
    {
        Cihaz cihaz = Uye();
        string ekran = cihaz.Uygula("pick list1 0");
        Assert.Contains("takim1 TextView: 101 - GALATASARAY vs FENERBAHÇE", ekran);
        Assert.Contains("Date: 2027-01-16 Time: 19:00 League: Süper Lig", ekran);
        Assert.Contains("ms1_txt TextView: MS1: 2.1", ekran);
        Assert.Contains("im22_txt TextView: İY/MS 2/2: 5.8", ekran);
        // Opening a match costs one token, so the main list shows 3 − 1 = 2 after going back.
        Assert.Contains("Jeton: 2", cihaz.Uygula("tap geri"));
    }

    [Theory]
    [InlineData(1, "league data")]
    [InlineData(2, "vs match data")]
    public void Detay_YorumunIlkHarfiOneriyiSecer(int satir, string oneri)
    {
        Cihaz cihaz = Uye();
        Assert.Contains(oneri, cihaz.Uygula("pick list1 " + satir));
    }

    [Fact]
    public void Tahmin_MaclarimVeritabaninaKaydedilir()
    {
        Cihaz cihaz = Uye();
        cihaz.Uygula("pick list1 3");
        Assert.Contains("toast: Tahmininiz kaydedildi", cihaz.Uygula("tap ms1_txt"));
        cihaz.Uygula("tap ms0_txt");
        string yol = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "maclarim");
        using (SqliteConnection baglanti = new SqliteConnection("Data Source=" + yol))
        {
            baglanti.Open();
            // Rows are read newest first by rowid, so the first read is the later MS0 tap and the
            // second is the earlier MS1 tap.
            SqliteCommand komut = new SqliteCommand("SELECT kod, takimlar, tarih, tahmin FROM maclarim ORDER BY rowid DESC LIMIT 2", baglanti);
            SqliteDataReader okuyucu = komut.ExecuteReader();
            Assert.True(okuyucu.Read());
            Assert.Equal("104 Liverpool vs Everton 2027-01-18 21:00 MS0: 4.8", okuyucu[0] + " " + okuyucu[1] + " " + okuyucu[2] + " " + okuyucu[3]);
            Assert.True(okuyucu.Read());
            Assert.Equal("MS1: 1.4", okuyucu[3]);
        }
    }

    [Fact]
    public void Kupon_KuponlarGosterilirGeriDonulur()
    {
        Cihaz cihaz = Uye();
        string ekran = cihaz.Uygula("tap hazir_btn");
        Assert.Contains("  0: Günün Kuponu  101  Galatasaray  vs  Fenerbahçe MS1  %54", ekran);
        Assert.Equal(3, Satirlar(ekran));
        Assert.Contains("list1 ListView", cihaz.Uygula("tap geri"));
    }

    [Fact]
    public void Arama_MetinleAranirTemizlenir()
    {
        Cihaz cihaz = Uye();
        cihaz.Uygula("type aratxt Premier");
        string ekran = cihaz.Uygula("tap arabtn");
        Assert.Equal(2, Satirlar(ekran));
        Assert.Contains("Arsenal | Chelsea", ekran);
        // Clearing the search restores all four rows.
        Assert.Equal(4, Satirlar(cihaz.Uygula("tap temizleme")));
    }

    [Theory]
    [InlineData("104", "Liverpool", 1)]
    [InlineData("O'Neil", "", 0)]
    public void Arama_KodTakimVeTirnak(string ara, string takim, int satir)
    {
        Cihaz cihaz = Uye();
        cihaz.Uygula("type aratxt " + ara);
        string ekran = cihaz.Uygula("tap arabtn");
        Assert.Equal(satir, Satirlar(ekran));
        // An empty expected team makes this check hold for any screen, so the apostrophe case
        // rests on its zero row count alone.
        Assert.Contains(takim, ekran);
    }

    [Fact]
    public void Filtre_UygulanirSifirlanirGeriDonulur()
    {
        Cihaz cihaz = Uye();
        cihaz.Uygula("tap filtre_btn");
        cihaz.Uygula("tap ms1txt");
        cihaz.Uygula("type mstxt 2");
        string ekran = cihaz.Uygula("tap filtreu");
        Assert.Equal(1, Satirlar(ekran));
        Assert.Contains("Galatasaray", ekran);
        cihaz.Uygula("tap filtre_btn");
        cihaz.Uygula("tap ms1txt");
        // Reset must uncheck every radio button, and applying with nothing chosen lists all four
        // rows again.
        Assert.DoesNotContain("[x]", cihaz.Uygula("tap filtres"));
        Assert.Equal(4, Satirlar(cihaz.Uygula("tap filtreu")));
        cihaz.Uygula("tap filtre_btn");
        cihaz.Uygula("tap ms1txt");
        cihaz.Uygula("type mstxt 1,5");
        // A value with a comma as the decimal sign is expected to filter nothing out.
        Assert.Equal(4, Satirlar(cihaz.Uygula("tap filtreu")));
        cihaz.Uygula("tap filtre_btn");
        Assert.Contains("list1 ListView", cihaz.Uygula("tap gerif"));
    }

    [Fact]
    public void Filtre_AyniGruptaTekSecimGruplarBirlesir()
    {
        Cihaz cihaz = Uye();
        cihaz.Uygula("tap filtre_btn");
        cihaz.Uygula("tap ms1txt");
        string ekran = cihaz.Uygula("tap ms2txt");
        // Ekran ends lines with Environment.NewLine, so carriage returns are dropped first. The
        // check is that MS1 prints without the [x] mark once MS2 in the same group is tapped.
        Assert.Contains("MS1\n", ekran.Replace("\r", ""));
        Assert.Contains("MS2 [x]", ekran);
        cihaz.Uygula("type mstxt 4");
        cihaz.Uygula("tap alttxt");
        cihaz.Uygula("type autxt 2.5");
        // Conditions from two groups combine, and both must hold for the single remaining row.
        ekran = cihaz.Uygula("tap filtreu");
        Assert.Equal(1, Satirlar(ekran));
        Assert.Contains("Liverpool", ekran);
    }

    [Fact]
    public void Yardim_AcilirGeriDonulur()
    {
        Cihaz cihaz = Uye();
        Assert.Contains("Bir maçı açmak 1 jeton harcar", cihaz.Uygula("tap yardimbtn"));
        Assert.Contains("list1 ListView", cihaz.Uygula("tap geriy"));
    }

    [Fact]
    public void Jeton_BitinceUygulamaKapanir()
    {
        Cihaz cihaz = Uye();
        for (int i = 0; i < 2; i++)
        {
            cihaz.Uygula("pick list1 0");
            cihaz.Uygula("tap geri");
        }
        // Two openings bring the three tokens down to 1, so the app still runs. The third opening
        // spends the last token, and going back then ends the app.
        Assert.False(cihaz.Bitti);
        cihaz.Uygula("pick list1 0");
        Assert.Contains("toast: Jetonunuz bitti", cihaz.Uygula("tap geri"));
        Assert.True(cihaz.Bitti);
    }
}
