/*
 * Drives a TestPhone with the same commands a user would type and checks the printed ad, analytics
 * and settings lines. Each test builds a new phone whose data folder is new, so ShowAds and BuyApp
 * begin absent.
 */
using System.Text.RegularExpressions;

namespace Myapp.Tests;

/// <summary>
/// The interstitial on every eighth page built, the exit interstitial, the purchase that stops them, and tracking.
/// </summary>
public class AdsTests
{
    /// <summary>
    /// The exit ad prints "(ad) exit interstitial", which this pattern does not match, so only the
    /// ordinary interstitial is counted.
    /// </summary>
    static int Interstitials(string output) => Regex.Matches(output, @"\(ad\) interstitial").Count;

    [Fact]
    public void Every_eighth_page_built_shows_an_interstitial_and_moves_the_counter_on()
    {
        var phone = new TestPhone();
        // The start builds nine pages, Mymenu and Mymenu2 among them: counts 0 and 8 show one.
        Assert.Equal(2, Interstitials(phone.Screen));
        Assert.Equal(9, Helpers.Settings.ShowAds);

        // The two taps build two pages, counts 9 and 10, neither a multiple of eight, so no
        // interstitial shows; back and answer build none, leaving 11.
        Assert.Equal(0, Interstitials(phone.Do("tab Now Playing", "tap Local", "back", "tap Kids", "answer OK", "back")));
        Assert.Equal(11, Helpers.Settings.ShowAds);
    }

    [Fact]
    public void A_bought_copy_builds_pages_without_interstitials_and_stays_bought()
    {
        var phone = new TestPhone(bought: true);
        Assert.Equal(0, Interstitials(phone.Screen));

        Assert.Equal(0, Interstitials(phone.Do("tab Now Playing", "tap Local", "back", "tab Next Playing", "tap Local")));
        // A bought copy never moves the counter, so it stays at its default 0.
        Assert.Equal(0, Helpers.Settings.ShowAds);
        // The constructor stored "Buy " followed by the in-app id, and it must still be there
        // after the pages were built.
        Assert.Contains("Buy", Helpers.Settings.BuyApp);
    }

    [Fact]
    public void Leaving_a_page_but_through_its_own_navigation_shows_the_exit_interstitial()
    {
        var phone = new TestPhone();
        Assert.DoesNotContain("exit interstitial", phone.Do("pick 1"));
        // Going back from the picked row's page is expected to show the exit ad, while moving on
        // through the page's own button and list is not.
        Assert.Contains("(ad) exit interstitial", phone.Do("back"));
        Assert.Contains("(ad) exit interstitial", phone.Do("tab Jadwal"));
        Assert.DoesNotContain("exit interstitial", phone.Do("tap Berangkat", "pick 1"));
    }

    [Fact]
    public void Pages_that_track_themselves_reach_the_analytics_service()
    {
        var phone = new TestPhone();
        Assert.Contains("(analytics) page ikereta.ListBrand", phone.Screen);
        Assert.Contains("(analytics) page ikereta.Mytravel", phone.Do("tab Jadwal"));
        Assert.Contains("(analytics) page ikereta.Myprice", phone.Do("tab Harga"));
        Assert.Contains("(analytics) page ikereta.Mymenu", phone.Do("tab Now Playing"));
        // Contains also matches ikereta.Mymenu2, so one expected name covers both tabs.
        Assert.Contains("(analytics) page ikereta.Mymenu", phone.Do("tab Next Playing"));
    }
}
