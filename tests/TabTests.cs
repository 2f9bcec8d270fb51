/*
 * Drives the app through TestPhone, whose Do runs text commands such as tab, tap, type, pick,
 * answer and back, and returns the screen text. Each test starts a new phone and checks the rows,
 * alerts and fares of one tab, so the expected strings fix both the sample data and the numbered
 * "n. name | ..." row format. One test instead reaches into the page tree to check a header
 * layout.
 */
using Xamarin.Forms;

namespace Myapp.Tests;

/// <summary>
/// The use of each tab, typed on the phone as a user would, from the tab that App starts it on.
/// </summary>
public class TabTests
{
    [Fact]
    public void Kereta_lists_trains_narrows_them_and_shows_a_service_and_its_stops()
    {
        // A fresh phone opens on the Kereta list, so Screen can be checked before any command
        // runs.
        var phone = new TestPhone();
        Assert.Contains("5. Taksaka | Eksekutif | Jakarta - Yogyakarta", phone.Screen);
        // A row is picked again after going back from it.
        phone.Do("pick 1", "back");
        Assert.Contains("2. Argo Bromo Anggrek (2)", phone.Do("pick 1"));
        phone.Do("back");

        var narrowed = phone.Do("type PARA");
        // Numbering restarts at 1 in the narrowed list, and rows without the typed text, such as
        // Taksaka, are removed.
        Assert.Contains("1. Argo Parahyangan | Eksekutif | Jakarta - Bandung", narrowed);
        Assert.DoesNotContain("Taksaka", narrowed);

        var services = phone.Do("pick 1");
        Assert.Contains("1. Argo Parahyangan (20) | Gambir | 05:00 | Bandung | 07:50", services);
        Assert.Contains("2. Argo Parahyangan (21) | Bandung | 16:00 | Gambir | 18:55", services);

        var stops = phone.Do("pick 2");
        Assert.Contains("Eksekutif - Rp150.000", stops);
        // The first stop shows - for arrival and the last stop shows - for departure.
        Assert.Contains("1. Bandung | - | 16:00", stops);
        Assert.Contains("2. Gambir | 18:55 | -", stops);
        Assert.Contains("Eksekutif - Rp150.000", phone.Do("back", "pick 2"));
    }

    [Fact]
    public void Jadwal_picks_two_stations_lists_the_trains_between_them_and_a_trains_stops()
    {
        var phone = new TestPhone();
        phone.Do("tab Jadwal");
        // Searching before any station is picked raises the empty-data alert; answer OK closes it,
        // and back returns to the picker.
        Assert.Contains("Data Kosong", phone.Do("tap Cari", "answer OK", "back"));

        phone.Do("tap Berangkat");
        var stations = phone.Do("type cire");
        Assert.Contains("1. Cirebon", stations);
        Assert.DoesNotContain("Gambir", stations);
        phone.Do("pick 1", "tap Tujuan", "type yogya");
        var chosen = phone.Do("pick 1");
        // ReplaceLineEndings makes the multiline check independent of the platform newline.
        Assert.Contains("[Berangkat]\nCirebon\n[Tujuan]\nYogyakarta", chosen.ReplaceLineEndings("\n"));

        var trains = phone.Do("tap Cari");
        Assert.Contains("1. Taksaka (60) | Cirebon | 11:50 | Yogyakarta | 17:10", trains);
        Assert.Contains("2. Progo (140) | Cirebon | 01:40 | Yogyakarta | 07:30", trains);

        var filtered = phone.Do("type progo");
        Assert.DoesNotContain("Taksaka", filtered);
        var stops = phone.Do("pick 1");
        Assert.Contains("Ekonomi - Rp110.000", stops);
        Assert.Contains("3. Purwokerto | 04:00 | 04:10", stops);
        Assert.Contains("Ekonomi - Rp110.000", phone.Do("back", "pick 1"));
    }

    [Fact]
    public void Harga_opens_the_trains_in_a_fare_range_only_for_two_numbers()
    {
        var phone = new TestPhone();
        // With only the second entry filled, tapping Jadwal reports that entry's value, and a
        // non-numeric first entry brings the Minimal message; the list opens only once both
        // entries hold numbers.
        phone.Do("tab Harga", "type 2 200000");
        Assert.Contains("Entry 2: 200000", phone.Do("tap Jadwal"));
        Assert.Contains("Minimal:", phone.Do("type 1 seratus", "tap Jadwal"));

        var trains = phone.Do("type 1 150000", "tap Jadwal");
        Assert.Contains("1. Argo Parahyangan (20) | Gambir | 05:00 | Bandung | 07:50", trains);
        Assert.Contains("3. Kertajaya (150) | Pasar Senen | 14:00 | Surabaya Pasarturi | 02:40", trains);
        // Progo is left out because its Rp110.000 Ekonomi fare, seen in the Jadwal test, is below
        // the 150000 minimum.
        Assert.DoesNotContain("Progo", trains);
    }

    [Fact]
    public void Pencarian_lists_departures_searches_filters_and_sets_an_alarm()
    {
        var phone = new TestPhone();
        var all = phone.Do("tab Pencarian");
        Assert.Contains("17. Kertajaya (150) | 2110 | Semarang Tawang | Surabaya Pasarturi | 02:40", all);

        phone.Do("type purwokerto");
        var found = phone.Do("search");
        Assert.Contains("1. Taksaka (60) | 1410 | Purwokerto | Yogyakarta | 17:10", found);
        Assert.Contains("2. Progo (140) | 0410 | Purwokerto | Yogyakarta | 07:30", found);
        // There is no third row: the search matches exactly the two trains through Purwokerto.
        Assert.DoesNotContain("3. ", found);

        var filtered = phone.Do("type prog");
        Assert.DoesNotContain("Taksaka", filtered);
        Assert.Contains("Alert: Set Alarm?: Tambahkan alarm jadwal Progo? [Yes][No]", phone.Do("pick 1"));
        // The alarm time drops the leading zero of 0410, giving 410.
        Assert.Contains("(alarm) Progo at 410", phone.Do("answer Yes"));
        // A confirmed alarm does not stop the prompt from appearing on the next pick.
        Assert.Contains("Alert: Set Alarm?", phone.Do("pick 1"));
    }

    [Fact]
    public void Pencarian_header_columns_share_the_width_three_to_one()
    {
        var phone = new TestPhone();
        // Index 3 of the tabbed main page is a NavigationPage whose current page is the
        // ListSearch.
        var search = (ListSearch)((NavigationPage)((TabbedPage)phone.Platform.App.MainPage).Children[3]).CurrentPage;

        var header = (Grid)search.FindByName<StackLayout>("Layout1").Children[0];

        // Star widths of 3 and 1 split the grid, so 400 units become 300 and 100 before column
        // spacing.
        Assert.Equal([new GridLength(3, GridUnitType.Star), new GridLength(1, GridUnitType.Star)], header.ColumnDefinitions.Select(c => c.Width));
    }

    [Fact]
    public void Stasiun_shows_a_station_and_its_description()
    {
        var phone = new TestPhone();
        var station = phone.Do("tab Stasiun");
        Assert.Contains("Bandung\nKode BD Kota Bandung", station.ReplaceLineEndings("\n"));
    }

    [Theory]
    [InlineData("Now Playing")]
    [InlineData("Next Playing")]
    public void Menus_open_the_trains_of_a_category(string tab)
    {
        // Both menu tabs must open the same category list: the category name heads the rows, and
        // All Channel shows at least seven of them.
        var phone = new TestPhone();
        phone.Do("tab " + tab);
        var local = phone.Do("tap Local");
        Assert.Contains("Local\n1. Progo (140) | Pasar Senen | 22:30 | Yogyakarta | 07:30", local.ReplaceLineEndings("\n"));
        Assert.Contains("2. Kertajaya (150)", local);
        Assert.Contains("7. Kertajaya (150)", phone.Do("back", "tap All Channel"));
    }

    [Fact]
    public void About_buys_nothing_shares_and_Others_lists_the_apps()
    {
        var phone = new TestPhone();
        Assert.Contains(Myconstants.about_title, phone.Do("tab About"));
        Assert.Contains("== Myinapp", phone.Do("tap " + Myconstants.inapp_buy));
        // The buy button leaves BuyApp without "Buy", so the pages keep counting ads.
        Assert.DoesNotContain("Buy", Helpers.Settings.BuyApp);
        Assert.Contains("== Myshare", phone.Do("back", "tap " + Myconstants.share_title));
        Assert.Contains("10. Info Saham Bursa Efek", phone.Do("tab Others"));
    }
}
