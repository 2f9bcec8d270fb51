/*
 * Reads and writes three values through the settings plugin on every access, with nothing cached
 * here. When a key is absent, the getter returns its default ("No", 0 or false), and nothing is
 * written until a setter runs.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Myapp.Helpers
{
    /// <summary>
    /// Values kept across launches: the purchase state, the interstitial counter and the exit-ad flag.
    /// </summary>
    public static class Settings
    {
        static ISettings AppSettings
        {
            get { return CrossSettings.Current; }
        }

        public static string BuyApp
        {
            get { return AppSettings.GetValueOrDefault("BuyApp", "No"); }
            set { AppSettings.AddOrUpdateValue("BuyApp", value); }
        }

        public static int ShowAds
        {
            get { return AppSettings.GetValueOrDefault("ShowAds", 0); }
            set { AppSettings.AddOrUpdateValue("ShowAds", value); }
        }

        public static bool ShowMe
        {
            get { return AppSettings.GetValueOrDefault("ShowMe", false); }
            set { AppSettings.AddOrUpdateValue("ShowMe", value); }
        }
    }
}
