// Stand-ins for the services that a phone's platform project registers for the app: the database file, and the ad,
// analytics, alarm and billing services, which here only print what they were asked. Billing always answers unpaid.
using Myapp;
using SQLite.Net;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone;

// The app's database file in its data folder, created from the bundled myapp.sql the first time.
class PhoneSQLite : ISQLite
{
    public SQLiteConnection GetConnection()
    {
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), Myconstants.dbname);
        var fresh = !File.Exists(path);
        var connection = new SQLiteConnection(path);
        if (fresh)
        {
            SQLitePCL.raw.sqlite3_exec(connection.Handle, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "myapp.sql")));
        }
        return connection;
    }
}

class PhoneAds(TextWriter output) : IMyadmobinter
{
    public void Show() => output.WriteLine("(ad) interstitial");
    public void ShowMe() => output.WriteLine("(ad) exit interstitial");
}

class PhoneAnalytics(TextWriter output) : IGAService
{
    public void Track_App_Page(string PageNameToTrack) => output.WriteLine("(analytics) page " + PageNameToTrack);
    public void Track_App_Event(string GAEventCategory, string EventToTrack) => output.WriteLine($"(analytics) event {GAEventCategory} {EventToTrack}");
    public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException) => output.WriteLine("(analytics) exception " + ExceptionMessageToTrack);
}

class PhoneAlarm(TextWriter output) : IMyalarm
{
    public readonly List<(string Title, int Stamp)> Alarms = new();

    public void SaveAlarm(string title, int stamp)
    {
        Alarms.Add((title, stamp));
        output.WriteLine($"(alarm) {title} at {stamp}");
    }
}

// The store's billing: no purchase goes through, so the app stays unpaid.
class PhoneBilling(TextWriter output) : IMyinapp
{
    public void BuyMe() => output.WriteLine("(billing) purchase not completed: unpaid");
    public void RestoreMe() => output.WriteLine("(billing) nothing to restore: unpaid");
}

class PhoneResources : ISystemResourcesProvider
{
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
}
