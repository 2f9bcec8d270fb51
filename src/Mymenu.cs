/*
 * A Xamarin.Forms page that lists twelve categories as buttons and opens a ListStore2 page for the
 * chosen one. The constructor styles, labels and wires the buttons, sets layout bounds for Windows
 * and Android, starts the loading indicator and, in copies not marked as bought, may show an
 * interstitial ad. Every button handler goes through CallStore, which clears the shared ShowMe
 * setting before pushing the next page. OnAppearing sets ShowMe back to true and OnDisappearing
 * calls the ad service's ShowMe only while it is still true, so leaving through a category button
 * skips that call and other exits make it.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

using System;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using SQLite.Net;
using SQLite.Net.Attributes;
using Newtonsoft.Json;

namespace Myapp
{
    public partial class Mymenu : ContentPage
    {
        public Mymenu()
        {
            // Must run first: the Button fields and labelLoading are created from the XAML here
            // and are null before it.
            InitializeComponent();
            Title = "Now Playing";
            // Buttons are shaded in groups of three, from the darkest (1, 2, 5) to the lightest
            // (12, 13, 14).
            Button1.BackgroundColor = Color.FromHex("039BE5");
            Button2.BackgroundColor = Color.FromHex("039BE5");
            Button5.BackgroundColor = Color.FromHex("039BE5");
            Button6.BackgroundColor = Color.FromHex("03A9F4");
            Button7.BackgroundColor = Color.FromHex("03A9F4");
            Button8.BackgroundColor = Color.FromHex("03A9F4");
            Button9.BackgroundColor = Color.FromHex("29B6F6");
            Button10.BackgroundColor = Color.FromHex("29B6F6");
            Button11.BackgroundColor = Color.FromHex("29B6F6");
            Button12.BackgroundColor = Color.FromHex("4FC3F7");
            Button13.BackgroundColor = Color.FromHex("4FC3F7");
            Button14.BackgroundColor = Color.FromHex("4FC3F7");
            Button1.TextColor = Color.FromHex("ffffff");
            Button2.TextColor = Color.FromHex("ffffff");
            Button5.TextColor = Color.FromHex("ffffff");
            Button6.TextColor = Color.FromHex("ffffff");
            Button7.TextColor = Color.FromHex("ffffff");
            Button8.TextColor = Color.FromHex("ffffff");
            Button9.TextColor = Color.FromHex("ffffff");
            Button10.TextColor = Color.FromHex("ffffff");
            Button11.TextColor = Color.FromHex("ffffff");
            Button12.TextColor = Color.FromHex("ffffff");
            Button13.TextColor = Color.FromHex("ffffff");
            Button14.TextColor = Color.FromHex("ffffff");
            // Device.OnPlatform takes iOS, Android and Windows Phone values in that order, so iOS
            // and Android get App.FMedium and Windows Phone gets App.FLarge, all bold.
            Button1.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button2.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button5.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button6.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button7.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button8.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button9.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button10.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button11.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button12.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button13.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            Button14.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FMedium, FontAttributes.Bold), Font.SystemFontOfSize(App.FLarge, FontAttributes.Bold));
            // Each handler is subscribed once per page instance, so one click runs one handler.
            Button1.Clicked += Button1_Click;
            Button2.Clicked += Button2_Click;
            Button5.Clicked += Button5_Click;
            Button6.Clicked += Button6_Click;
            Button7.Clicked += Button7_Click;
            Button8.Clicked += Button8_Click;
            Button9.Clicked += Button9_Click;
            Button10.Clicked += Button10_Click;
            Button11.Clicked += Button11_Click;
            Button12.Clicked += Button12_Click;
            Button13.Clicked += Button13_Click;
            Button14.Clicked += Button14_Click;
            // Each caption matches the string its handler passes to CallStore, except Button1,
            // which shows "All Channel" but sends "All".
            Button1.Text = "All Channel";
            Button2.Text = "Movie";
            Button5.Text = "Kids";
            Button6.Text = "Music";
            Button7.Text = "Entertainment";
            Button8.Text = "Lifestyle";
            Button9.Text = "Knowledge";
            Button10.Text = "News";
            Button11.Text = "Sports";
            Button12.Text = "Religion";
            Button13.Text = "Oriental";
            Button14.Text = "Local";
            // Windows and Android get their own height in the bounds (1.1 and 1.2). Other
            // platforms keep the bounds the XAML gives them, and only one of the two checks can
            // match.
            if (Device.OS == TargetPlatform.Windows){
              AbsoluteLayout.SetLayoutBounds(Button1, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button2, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button5, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button6, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button7, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button8, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button9, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button10, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button11, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button12, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button13, new Rectangle(.5, .0, 1.5, 1.1));
              AbsoluteLayout.SetLayoutBounds(Button14, new Rectangle(.5, .0, 1.5, 1.1));
            };
            if (Device.OS == TargetPlatform.Android){
              AbsoluteLayout.SetLayoutBounds(Button1, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button2, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button5, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button6, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button7, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button8, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button9, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button10, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button11, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button12, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button13, new Rectangle(.5, .0, 1.5, 1.2));
              AbsoluteLayout.SetLayoutBounds(Button14, new Rectangle(.5, .0, 1.5, 1.2));
            };
            // Same platform pattern as the button fonts: medium on iOS and Android, large on
            // Windows Phone.
            labelLoading.FontSize = Device.OnPlatform(App.FMedium, App.FMedium, App.FLarge);
            labelLoading.FontAttributes = FontAttributes.Bold;
            // The indicator starts spinning as the page is built; no code in this page stops it.
            Indi1.IsRunning = true;
            Indi1.IsVisible = true;
            // A bought copy (BuyApp containing "Buy") skips the interstitial and leaves the counter unchanged.
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {
            }
            else
            {
                // With admobinter_mod = 3, the counter values 0, 3, 6 … show the ad and 1, 2, 4, 5
                // do not. Because the check runs before the increment, the first page built with a
                // zero counter shows one. The modulus must be nonzero, since % by zero throws.
                if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    // The ad service is looked up through DependencyService on each use rather
                    // than stored in a field.
                    DependencyService.Get<IMyadmobinter>().Show();
                }
                // The counter lives in the settings rather than on the page, so the cadence
                // carries over from one Mymenu instance to the next.
                Helpers.Settings.ShowAds = Helpers.Settings.ShowAds + 1;
            }

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including the return from ListStore2, which re-arms the
            // OnDisappearing call after CallStore cleared it.
            Helpers.Settings.ShowMe = true;
            // Each appearance is logged under this fixed page name.
            GASConnect.Track_App_Page("ikereta.Mymenu");
        }
        protected override void OnDisappearing()
        {
            // False only when CallStore started the navigation, so opening a category does not
            // trigger this ad call.
            if (Helpers.Settings.ShowMe)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }
            base.OnDisappearing();
        }

        /// <summary>
        /// Single path from every category button: the flag is cleared before the push so that
        /// OnDisappearing, which the push causes, reads false.
        /// </summary>
        private void CallStore(String search)
        {
            Helpers.Settings.ShowMe = false;
            // A new ListStore2 is built on each click, and the category travels only as its
            // BindingContext string.
            var page = new ListStore2();
            page.BindingContext = search;
            // The returned task is not awaited, so the handler returns as soon as the navigation
            // starts.
            Navigation.PushAsync(page);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // "All" rather than the caption "All Channel" is what ListStore2 receives.
            CallStore("All");
        }
        private void Button2_Click(object sender, EventArgs e)
        {
            // The string passed to CallStore equals the caption set in the constructor for every
            // button except Button1.
            CallStore("Movie");
        }
        private void Button5_Click(object sender, EventArgs e)
        {
            CallStore("Kids");
        }
        private void Button6_Click(object sender, EventArgs e)
        {
            CallStore("Music");
        }
        private void Button7_Click(object sender, EventArgs e)
        {
            CallStore("Entertainment");
        }
        private void Button8_Click(object sender, EventArgs e)
        {
            CallStore("Lifestyle");
        }
        private void Button9_Click(object sender, EventArgs e)
        {
            CallStore("Knowledge");
        }
        private void Button10_Click(object sender, EventArgs e)
        {
            CallStore("News");
        }
        private void Button11_Click(object sender, EventArgs e)
        {
            CallStore("Sports");
        }
        private void Button12_Click(object sender, EventArgs e)
        {
            CallStore("Religion");
        }
        private void Button13_Click(object sender, EventArgs e)
        {
            CallStore("Oriental");
        }
        private void Button14_Click(object sender, EventArgs e)
        {
            CallStore("Local");
        }
        /// <summary>
        /// Scales a value by App.PMulti and casts to int, which truncates toward zero: with PMulti
        /// 1.5, 10 becomes 15 and 7 becomes 10 (from 10.5).
        /// </summary>
        private int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }

    }
}
