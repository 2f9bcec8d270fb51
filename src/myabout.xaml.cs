/*
 * Shows the about page: a bold title label and a description label added to Layout1, with buttons
 * shown or hidden per platform and device brand. Unless the purchase setting contains "Buy", each
 * construction bumps a persisted counter and shows an interstitial ad every admobinter_mod-th
 * time. OnAppearing sets the ShowMe flag and OnDisappearing calls ShowMe() while the flag is still
 * set. The share button clears the flag before navigating, so leaving through it skips that call.
 */
using System;

using Xamarin.Forms;

namespace Myapp
{
    public partial class Myabout : ContentPage
    {

        Label aboutLabel;
        Label descLabel;

        public Myabout()
        {

            InitializeComponent();
            Title = Myconstants.title_myabout;
            this.Button2.Clicked += Button2_Click;
            this.Button10.Clicked += Button10_Click;

            aboutLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FSmall, App.FSmall, App.FMedium),
                FontAttributes = FontAttributes.Bold,
                Text = Myconstants.about_title,
            };

            descLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
                Text = Myconstants.about_desc,
            };


            Layout1.Children.Add(aboutLabel);
            Layout1.Children.Add(descLabel);

            // These three checks run in order and the last one overrides the second. aButton10 is
            // hidden only on Android with the brand_bb brand. aButton2 ends up visible on iOS and
            // on Android devices without that brand, and hidden everywhere else.
            if (Device.OS == TargetPlatform.Android && App.DeviceBrand.ToLower().Contains(Myconstants.brand_bb))
            {
                aButton10.IsVisible = false;
            }
            if (Device.OS != TargetPlatform.iOS)
            {
                aButton2.IsVisible = false;
            }
            if (Device.OS == TargetPlatform.Android && !App.DeviceBrand.ToLower().Contains(Myconstants.brand_bb))
            {
                aButton2.IsVisible = true;
            }
            if (Myapp.Helpers.Settings.BuyApp.Contains("Buy"))
            {

            }
            else
            {
                // The check runs before the increment, so a counter of 0 shows the ad. With a
                // modulus of 3, the ad shows at counts 0, 3, 6 and so on.
                if (Myapp.Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    DependencyService.Get<IMyadmobinter>().Show();
                }
                Myapp.Helpers.Settings.ShowAds++;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The flag is set again on every appearance, so returning from Myshare makes the next
            // exit call ShowMe again.
            Myapp.Helpers.Settings.ShowMe = true;

        }

        protected override void OnDisappearing()
        {
            if (Myapp.Helpers.Settings.ShowMe)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }

            base.OnDisappearing();
        }


        void Button10_Click(object sender, EventArgs e)
        {
            // The flag must be cleared before the push, because pushing fires OnDisappearing,
            // which reads it.
            Myapp.Helpers.Settings.ShowMe = false;
            Navigation.PushAsync(new Myshare());
        }

        /// <summary>
        /// Unlike Button10_Click, this handler leaves ShowMe set, so pushing Myinapp on Android
        /// still leads to ShowMe being called in OnDisappearing.
        /// </summary>
        async void Button2_Click(object sender, EventArgs e)
        {

            if (Device.OS == TargetPlatform.iOS)
            {
                String choose = await DisplayActionSheet("Choose Transaction?", "Cancel", null, new string[]{ "Remove Ads", "Restore Purchases"});
                // The sheet returns the text of the tapped button, and choosing "Cancel" does
                // nothing.
                if (choose.Contains("Cancel"))
                {

                } else if (choose.Contains("Remove Ads"))
                {
                    DependencyService.Get<IMyinapp>().BuyMe();
                } else if (choose.Contains("Restore Purchases")){
                    DependencyService.Get<IMyinapp>().RestoreMe();
                }
            }
            else if (Device.OS == TargetPlatform.Android)
            {
                await Navigation.PushAsync(new Myinapp());
            }

        }

    }

}
