/*
 * Lists the fixed Myconstants.array_other items, drawing each row with OtherCell. The page counts
 * visits and shows interstitial ads unless the purchase setting contains "Buy". It uses the same
 * ShowMe flag as Myabout: the flag is armed on appearing and checked on disappearing.
 */
using System;

using Xamarin.Forms;

namespace Myapp
{
    public partial class Myother : ContentPage
    {

        Other[] otherSource = Myconstants.array_other;

        public Myother()
        {
            InitializeComponent();
            Title = Myconstants.title_myother;
            var dt1 = new DataTemplate(typeof(OtherCell));
            this.List1.ItemTemplate = dt1;
            // Uneven rows let the per-cell Height set by OtherCell on iOS take effect. Android
            // instead gets this fixed height, scaled from 70.
            List1.HasUnevenRows = true;
            if (Device.OS == TargetPlatform.Android)
            {
                List1.RowHeight = PMultiChange(70);
            }
            List1.ItemSelected += List1_ItemSelected;
            if (Myapp.Helpers.Settings.BuyApp.Contains("Buy"))
            {

            }
            else
            {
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
            Myapp.Helpers.Settings.ShowMe = true;
            // The items source is reassigned on every appearance rather than only once in the
            // constructor.
            List1.ItemsSource = otherSource;

        }

        protected override void OnDisappearing()
        {
            if (Myapp.Helpers.Settings.ShowMe)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }
            base.OnDisappearing();
        }

        void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Selecting an item only clears the flag, so leaving the page afterwards skips ShowMe;
            // nothing here navigates.
            Myapp.Helpers.Settings.ShowMe = false;
        }

        private int PMultiChange(int source)
        {
            // Truncating cast: with PMulti 1.5, a value of 70 gives 105.
            return (int)(source * App.PMulti);
        }


    }
}
