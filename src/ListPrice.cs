/*
 * Loads and lists the rows for the bound Store. Binding starts GetStore, which queries the web
 * service with image1 and image2 and fills List1 with StoreCell4 rows, showing Indi2 while it
 * waits.
 */
using System.Linq;

using Xamarin.Forms;

namespace Myapp
{
    public partial class ListPrice : ContentPage
    {
        private Store myItem;

        public ListPrice()
        {
            InitializeComponent();

            Title = "Pencarian";
            List1.ItemTemplate = new DataTemplate(typeof(StoreCell4));
            List1.HasUnevenRows = true;

            // A row height is set only on Android, at 70 scaled by App.PMulti.
            if (Device.OS == TargetPlatform.Android)
            {
                List1.RowHeight = PMultiChange(70);
            }
            // Interstitial counting works as on the other pages and is skipped once BuyApp
            // contains "Buy".
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {

            }
            else
            {
                if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    DependencyService.Get<IMyadmobinter>().Show();
                }

                Helpers.Settings.ShowAds++;
            }
        }

        /// <summary>
        /// The bound Store carries the fare range from Myprice in image1 and image2.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            myItem = (Store)BindingContext;
            // Each new binding context starts a fresh load, without waiting for OnAppearing.
            GetStore();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Helpers.Settings.ShowMe = true;
        }

        protected override void OnDisappearing()
        {
            if (Helpers.Settings.ShowMe)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }
            base.OnDisappearing();
        }

        async void GetStore()
        {
            var client = new StoreWebservice();
            Indi2.IsRunning = true;
            Indi2.IsVisible = true;
            // The values are appended as given; for example, image1 100000 and image2 200000 give
            // storeq4.php?image1=100000&image2=200000.
            var myList = await client.GetStoreJsonAsync("storeq4.php?image1=" + myItem.image1 + "&image2=" + myItem.image2);

            // The list, the empty-result alert and the spinner are all updated on the main thread;
            // the alert is not awaited, so the spinner stops while the alert is still open.
            Device.BeginInvokeOnMainThread(() =>
            {
                List1.ItemsSource = myList;
                if (myList.Count() < 1)
                    DisplayAlert("Data Kosong", "Data tidak ditemukan silahkan mencoba yg lain", "OK");
                Indi2.IsRunning = false;
                Indi2.IsVisible = false;
            });
        }

        private int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }
    }
}
