/*
 * Holds app-wide constants and static data in Myconstants, and defines Other, the record type used
 * for its table of entries. The constants fall into groups: colors, menu and page titles, server
 * base addresses, labels, ad and analytics ids, social login keys, dialog texts and store links.
 * Platform variants are marked by ios, droid, wp and bb suffixes. Myconstants also has static
 * fields: an Indonesian culture and its number format, two plain values, and array_other, a
 * ten-entry table of Other objects built by static initializers. Other carries SQLite.Net
 * attributes, so its itemid acts as the table key when the type is stored.
 */
using System;
using Xamarin.Forms;
using SQLite.Net.Attributes;
using SQLite.Net;
using System.Globalization;

namespace Myapp
{
    /// <summary>
    /// Public const values are copied into the code that reads them at compile time, so a change to
    /// one takes effect only where that code is rebuilt. The static fields at the end are read at
    /// run time instead.
    /// </summary>
    public class Myconstants
    {

        /// <summary>
        /// Bare database file name with no directory part.
        /// </summary>
        public const string dbname = "myapp.db";
        public const string inapp_title = "Inapp";
        public const string inapp_buy = "Buy Inapp - Remove Ads";
        /// <summary>
        /// Product identifier for the in-app purchase, next to its title, button text and key
        /// values.
        /// </summary>
        public const string inapp = "com.lanvalor.infokereta.removeads";
        public const string inappkey = "YOUR_INAPP_KEY";
        public const string inapplicense = "YOUR_INAPP_LICENSE_KEY";
        /// <summary>
        /// Colors are six hex digits in RRGGBB order with no leading '#'. The numeric suffixes do
        /// not follow declaration order, and color3 and color4 hold the same value.
        /// </summary>
        public const string color1 = "039BE5";
        public const string color2 = "03A9F4";
        public const string color5 = "29B6F6";
        public const string color6 = "4FC3F7";
        public const string color3 = "FFEBEE";
        public const string color4 = "FFEBEE";
        public const string color7 = "8BC34A";
        public const string color8 = "FFEB3B";
        public const string color9 = "2196F3";
        public const string color10 = "F44336";
        /// <summary>
        /// Text colors use the same suffix numbers as color1 through color6: four are white, and
        /// tcolor3 and tcolor4 share one dark red.
        /// </summary>
        public const string tcolor1 = "ffffff";
        public const string tcolor2 = "ffffff";
        public const string tcolor5 = "ffffff";
        public const string tcolor6 = "ffffff";
        public const string tcolor3 = "B71C1C";
        public const string tcolor4 = "B71C1C";
        public const string bgcolor1 = "E3F2FD";
        public const string bgcolor2 = "ECEFF1";
        public const string bgcolor3 = "CFD8DC";

        /// <summary>
        /// Menu captions are declared out of suffix order, with menu5 and menu6 before menu3 and
        /// menu4, so refer to them by name and not by position.
        /// </summary>
        public const string menu1 = "Kereta";
        public const string menu2 = "Stasiun";
        public const string menu5 = "Jadwal";
        public const string menu6 = "Berita";
        public const string menu3 = "About";
        public const string menu4 = "Others";
        public const string menu7 = "Info";
        public const string menu8 = "Source";
        public const string menu9 = "Cek Source";
        public const string menu10 = "Baca Berita";

        /// <summary>
        /// Several titles share text, such as Detail, Jadwal or Pencarian, but each is its own
        /// constant, so one page's title can change without touching the others.
        /// </summary>
        public const string title_listbrand = "Kereta";
        public const string title_listbrand2 = "Detail";
        public const string title_listgadget = "Stasiun";
        public const string title_listgadget2 = "Detail";
        public const string title_detailgadget = "Detail";
        public const string title_detailstore = "Informasi";
        public const string title_detaildownload = "Download";
        public const string title_detailinfo = "Info";
        public const string title_detailnews = "Detail";
        public const string title_infogadget = "Info";
        public const string title_listsearch = "Pencarian";
        public const string title_liststore = "Jadwal";
        public const string title_liststore2 = "Jadwal";
        public const string title_liststore3 = "Jadwal";
        public const string title_liststore4 = "Pencarian";
        public const string title_listresult = "Result";
        public const string title_listprice = "Pencarian";
        public const string title_listnews = "Berita";
        public const string title_myabout = "About";
        /// <summary>
        /// Same text as appname but not derived from it, so both must be edited to stay equal.
        /// </summary>
        public const string title_mymain = "Info Kereta Api";
        public const string title_myother = "Apps";
        public const string title_mymenu = "Now Playing";
        public const string title_mymenu2 = "Next Playing";
        public const string title_mymenu3 = "Menu3";
        public const string title_mymenu4 = "Menu4";
        public const string title_myprice = "Pencarian";
        public const string title_mytravel = "Pencarian";
        

        /// <summary>
        /// Both base addresses end with a slash, so a path can be appended without adding a
        /// separator.
        /// </summary>
        public const string parseurl = "http://quavetec.example/parse/ikereta/";
        public const string makuurl = "http://quavetec.example/parse/maku/";
        /// <summary>
        /// Apart from label_price, which is a complete default value, these labels end with a
        /// space, so a value appended to them reads as one phrase.
        /// </summary>
        public const string label_price = "Rp0";
        public const string label_new = "Baru: ";
        public const string label_second = "Bekas: ";
        public const string label_update = "Update: ";
        public const string label_description = "Description ";
        public const string label_alarm = "Alarm ";
        public const string label_store = "Source: ";

        /// <summary>
        /// Ad ids follow the ios, droid and wp suffix pattern, and the test device ids cover only
        /// ios and droid.
        /// </summary>
        public const string admob_ios = "YOUR_ADMOB_IOS_ID";
        public const string admob_droid = "YOUR_ADMOB_ANDROID_ID";
        public const string admob_wp = "YOUR_ADMOB_WP_ID";
        public const string admobdevice_ios = "YOUR_ADMOB_IOS_TEST_DEVICE";
        public const string admobdevice_droid = "YOUR_ADMOB_ANDROID_TEST_DEVICE";
        public const string admobinter_ios = "YOUR_ADMOB_INTERSTITIAL_IOS_ID";
        public const string admobinter_droid = "YOUR_ADMOB_INTERSTITIAL_ANDROID_ID";
        public const string admobinter_wp = "YOUR_ADMOB_INTERSTITIAL_WP_ID";
        public const int admobinter_mod = 8;

        public const string flurry_ios = "YOUR_FLURRY_IOS_KEY";
        public const string flurry_droid = "YOUR_FLURRY_ANDROID_KEY";
        public const string flurry_wp = "YOUR_FLURRY_WP_KEY";
        
        /// <summary>
        /// facebook_redirect and twitter_redirect hold identical text, so change both if the login
        /// page moves.
        /// </summary>
        public const string facebook_key = "YOUR_FACEBOOK_APP_ID";
        public const string facebook_redirect = "http://www.quavetec.example/login.html";
        public const string twitter_key = "YOUR_TWITTER_KEY";
        public const string twitter_secret = "YOUR_TWITTER_SECRET";
        public const string twitter_redirect = "http://www.quavetec.example/login.html";
        public const string googleapi_key = "YOUR_GOOGLE_API_KEY";
        public const string googlesearch_key = "YOUR_GOOGLE_SEARCH_ENGINE_ID";

        public const string analytics_ios = "YOUR_ANALYTICS_IOS_ID";
        public const string analytics_droid = "YOUR_ANALYTICS_ANDROID_ID";
        public const string analytics_wp = "YOUR_ANALYTICS_WP_ID";
        

        public const string about_title = "About this app";
        /// <summary>
        /// The \n\n escape puts a blank line before the closing paragraph when the text is shown.
        /// </summary>
        public const string about_desc = "Dapatkan jadwal kereta api dengan cepat dan mudah. Aplikasi untuk mendapatkan update terbaru jadwal keberangkatan kereta api dan tujuannya yang berjalan di Indonesia dengan cara yang cepat dan mudah di smartphone Anda. Aplikasi akan mengambil konten secara otomatis dari server kami. Data yang dikumpulkan dari berbagai sumber, nilai dan konten sifatnya dinamis dan berubah dari waktu ke waktu. \n\nSilahkan memberikan review dan saran Anda untuk kebaikan pengembangan aplikasi ini selanjutnya, terima kasih.";
        /// <summary>
        /// Dialog texts come in pairs of a title and a label or description: empty data, no
        /// connection, rating and sharing.
        /// </summary>
        public const string empty_title = "Data Kosong";
        public const string empty_label = "Data tidak ditemukan silahkan mencoba yg lain";
        public const string noinet_title = "Masalah Koneksi";
        public const string noinet_label = "Tidak ada koneksi internet tidak bisa ambil data";
        public const string rate_title = "Rate This App";
        public const string rate_desc = "If you enjoy using this app, would you mind taking a moment to rate it? It won't take more a minute. Thanks for your support!";
        public const string rate_yes = "Rate It Now";
        public const string rate_no = "No Thanks";
        public const string rate_later = "Later";
        public const string share_title = "Promote This App";
        public const string share_facebook = "Share with Facebook";
        public const string share_twitter = "Share with Twitter";
        public const string share_twitter5 = "Share with built-in Twitter";
        public const string status_ios = "I'm just using " + Myconstants.appname + "";
        public const string status_droid = "I'm just using " + Myconstants.appname + "";
        public const string status_wp = "I'm just using " + Myconstants.appname + "";
        public const string link_ios = "http://goo.gl/zg6XKx";
        public const string link_droid = "http://goo.gl/tB3TSk";
        public const string link_wp = "http://goo.gl/lPt1IH";
        /// <summary>
        /// appid and url_wp hold the same value, which also equals linkwphone of entry 5 in
        /// array_other.
        /// </summary>
        public const string appname = "Info Kereta Api";
        public const string appid = "9WZDNCRDGWP5";
        public const string appnick = "ikereta";
        /// <summary>
        /// Entry 5 of array_other repeats url_ios, url_droid and url_bb as its own links, so keep
        /// them in step.
        /// </summary>
        public const string url_ios = "https://itunes.apple.com/us/app/apple-store/id892293147";
        public const string url_droid = "market://details?id=com.lanvalor.infokereta";
        public const string url_wp = "9WZDNCRDGWP5";
        public const string url_bb = "appworld://content/21744374";
        public const string brand_bb = "blackberry";

        /// <summary>
        /// Static fields initialize in declaration order, so ciIndonesia exists before nfi reads
        /// its NumberFormat. Moving nfi above it would make type initialization fail with a null
        /// reference.
        /// </summary>
        public static CultureInfo ciIndonesia = new CultureInfo("id-ID");
        public static System.Globalization.NumberFormatInfo nfi = ciIndonesia.NumberFormat;
        public static int dollar = 1;
        public static String dummy = String.Empty;

        /// <summary>
        /// Ten entries with itemid 1 to 10; brand, description, stamp and total are never set, so
        /// they stay null or 0. Where typewphone is "search", linkwphone holds search words and
        /// linkandroid a market search query. Where it is "link", linkwphone holds an id and
        /// linkandroid a details address. Entries 1 and 2 share the same linkios.
        /// </summary>
        public static Other[] array_other = {
            new Other {itemid=1,gadget="Prinenex Apps",image="icon_apps.png", linkios = "https://itunes.apple.com/us/developer/prinenex/id537122481", linkandroid = "market://search?q=prinenex",linkwphone="prinenex",linkbb="appworld://vendor/26726",typewphone="search"},
            new Other {itemid=2,gadget="Galnelio Global Apps",image="icon_apps.png", linkios = "https://itunes.apple.com/us/developer/prinenex/id537122481", linkandroid = "market://search?q=galnelio+global",linkwphone="galnelio global",linkbb="appworld://vendor/67234",typewphone="search"},
			new Other {itemid=3,gadget="Info Jadwal Bola",image="icon_bola.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892283142", linkandroid = "market://details?id=com.lanvalor.infobola",linkwphone="9WZDNCRDGXG4",linkbb="appworld://content/21716795",typewphone="link"},
            new Other {itemid=4,gadget="Info Jadwal TV",image="icon_tv.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892296273", linkandroid = "market://details?id=com.lanvalor.infojadwaltv",linkwphone="9WZDNCRDGXG8",linkbb="appworld://content/46648891",typewphone="link"},
            new Other {itemid=5,gadget="Info Jadwal Kereta Api",image="icon_kereta.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892293147", linkandroid = "market://details?id=com.lanvalor.infokereta",linkwphone="9WZDNCRDGWP5",linkbb="appworld://content/21744374",typewphone="link"},
            new Other {itemid=6,gadget="Info Jadwal Kereta Listrik",image="icon_krl.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892293340", linkandroid = "market://details?id=com.lanvalor.infokrl",linkwphone="9WZDNCRDGWNQ",linkbb="appworld://content/21744336",typewphone="link"},
            new Other {itemid=7,gadget="Info Jadwal Shalat",image="icon_shalat.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892293657", linkandroid = "market://details?id=com.lanvalor.infoshalat",linkwphone="9WZDNCRDGXGT",linkbb="appworld://content/21744299",typewphone="link"},
            new Other {itemid=8,gadget="Info Kurs Currency",image="icon_kurs.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892299462", linkandroid = "market://details?id=com.lanvalor.infokurs",linkwphone="9WZDNCRDGWSK",linkbb="appworld://content/21716316",typewphone="link"},
            new Other {itemid=9,gadget="Info Emas Logam Mulia",image="icon_emas.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892283094", linkandroid = "market://details?id=com.lanvalor.infoemas",linkwphone="9WZDNCRDGWQN",linkbb="appworld://content/21716464",typewphone="link"},
            new Other {itemid=10,gadget="Info Saham Bursa Efek",image="icon_saham.png", linkios = "https://itunes.apple.com/us/app/apple-store/id892303528", linkandroid = "market://details?id=com.lanvalor.infosaham",linkwphone="9WZDNCRDGWSM",linkbb="appworld://content/21717017",typewphone="link"}
        };

    }
    /// <summary>
    /// Plain data record with public settable properties, filled here by object initializers.
    /// </summary>
    public class Other
    {
        /// <summary>
        /// PrimaryKey and AutoIncrement from SQLite.Net.Attributes make itemid the table key with
        /// auto-increment, while array_other sets its ids by hand.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int itemid { get; set; }
        public string brand { get; set; }
        public string gadget { get; set; }
        public string image { get; set; }
        public string description { get; set; }
        public string linkios { get; set; }
        public string linkandroid { get; set; }
        public string linkwphone { get; set; }
        public string typewphone { get; set; }
        public string linkbb { get; set; }
        public int stamp { get; set; }
        public int total { get; set; }

    };
}
