// Working replacement of the app's SOAP web service "demon": members, matches and coupons in SQLite.
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using Microsoft.Data.Sqlite;

[ServiceContract(Namespace = "http://tempuri.org/")]
public class demon
{
    private static readonly string Veritabani = "Data Source=" + Path.Combine(AppContext.BaseDirectory, "demon.db");

    //VERITABANI seed.sql'DEN YENIDEN KURULUR
    public static void Kur()
    {
        File.Delete(Path.Combine(AppContext.BaseDirectory, "demon.db"));
        Sorgula(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql")));
    }

    private static object Sorgula(string sql, params object[] degerler)
    {
        using SqliteConnection baglanti = new SqliteConnection(Veritabani);
        baglanti.Open();
        SqliteCommand komut = new SqliteCommand(sql, baglanti);
        for (int i = 0; i < degerler.Length; i++)
        {
            komut.Parameters.AddWithValue("$" + i, degerler[i]);
        }
        return komut.ExecuteScalar();
    }

    private static DataSet Tablo(string sql)
    {
        using SqliteConnection baglanti = new SqliteConnection(Veritabani);
        baglanti.Open();
        DataSet ds = new DataSet();
        ds.Tables.Add().Load(new SqliteCommand(sql, baglanti).ExecuteReader());
        return ds;
    }

    [OperationContract]
    public string uyesor(string imei)
    {
        return (string)Sorgula("SELECT ad FROM uyeler WHERE imei = $0", imei) ?? " ";
    }

    //YENI UYE 3 JETONLA BASLAR
    [OperationContract]
    public void uyeekle(string imei, string ad, string sehir, string ulke, long tel)
    {
        Sorgula("INSERT INTO uyeler (imei, ad, sehir, ulke, tel, jeton) VALUES ($0, $1, $2, $3, $4, 3)", imei, ad, sehir, ulke, tel);
    }

    [OperationContract]
    public int jsor(string imei)
    {
        return Convert.ToInt32(Sorgula("SELECT jeton FROM uyeler WHERE imei = $0", imei));
    }

    [OperationContract]
    public int eksilt(short tg, string imei)
    {
        return Convert.ToInt32(Sorgula("UPDATE uyeler SET jeton = jeton - $0 WHERE imei = $1 RETURNING jeton", tg, imei));
    }

    //sorgu UYGULAMADAN GELDIGI GIBI EKLENIR
    [OperationContract]
    [return: XmlElement("tumunugonderResult")]
    public DataSet tumunugonder(string sorgu)
    {
        return Tablo("SELECT * FROM maclar WHERE kod > 0" + sorgu);
    }

    [OperationContract]
    [return: XmlElement("kuponResult")]
    public DataSet kupon()
    {
        return Tablo("SELECT * FROM kuponlar");
    }
}
