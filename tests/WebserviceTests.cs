namespace Myapp.Tests;

/// <summary>
/// The web services' own paths that no page shows: the trains of a local station, and a server that cannot be reached.
/// </summary>
public class WebserviceTests
{
    [Fact]
    public async Task PriceWebservice_lists_the_trains_that_stop_at_a_local_station()
    {
        new TestPhone();
        var station = App.GadgetDatabase.GetItemsAll().Single(g => g.gadget == "Purwokerto");

        var trains = await new PriceWebservice().GetStoreJsonAsync(station.itemid);

        Assert.Equal(["Taksaka", "Progo"], trains.Select(t => t.brand));
    }

    [Fact]
    public void An_unreachable_server_leaves_the_list_empty_with_Data_Kosong()
    {
        var phone = new TestPhone(proxy: "http://127.0.0.1:1");

        var stops = phone.Do("pick 1", "pick 1");

        Assert.Contains("Alert: Data Kosong: Data tidak ditemukan silahkan mencoba yg lain [OK]", stops);
        Assert.DoesNotContain("1. Gambir", stops);
    }
}
