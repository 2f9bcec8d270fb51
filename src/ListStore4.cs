/*
 * Shows stores that a web service returns for the Store bound to the page, lets the user filter
 * them by brand, and pushes ListStore3 bound to the chosen store. Setting the binding context
 * starts the fetch, so the list fills only after the page is bound. The shared ShowMe setting
 * links appearing, selecting and leaving: it is set on appearing and cleared on selection. If it
 * is still set when the page disappears, IMyadmobinter.ShowMe is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Myapp
{
    public partial class ListStore4 : ContentPage
    {
        IEnumerable<Store> items;
        private Store myItem;

        public ListStore4()
        {
            InitializeComponent();

            Title = "Pencarian";
            List1.ItemTemplate = new DataTemplate(typeof(StoreCell4));
            List1.HasUnevenRows = true;
            
            if (Device.OS == TargetPlatform.Android)
            {
                List1.RowHeight = PMultiChange(70);
            }
            List1.ItemSelected += List1_ItemSelected;
            Search1.SearchButtonPressed += Search1_SearchButtonPressed;
            Search1.TextChanged += Search1_TextChanged;
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {

            }
            else
            {
                // This uses the same visit counter as the gadget list: Show runs on every
                // admobinter_mod-th construction. Once BuyApp contains Buy, both the call and the
                // increment are skipped.
                if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    DependencyService.Get<IMyadmobinter>().Show();
                }

                Helpers.Settings.ShowAds++;
            }



        }

       
        protected override void OnBindingContextChanged()
        {
            myItem = (Store)BindingContext;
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

      
        void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises ItemSelected again with null, and this guard
            // ignores that call. Clearing also lets the same row be picked again.
            if (e.SelectedItem == null) return;
            Helpers.Settings.ShowMe = false;
            
            var myItem = (Store)e.SelectedItem;
            List1.SelectedItem = null;

            var myPage = new ListStore3();
            myPage.BindingContext = myItem;

            Navigation.PushAsync(myPage);
        }

        void Search1_SearchButtonPressed(object sender, EventArgs e)
        {

        }

        void Search1_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                // Until GetStore has filled items, items is null, so the filter throws and the
                // catch leaves the list unchanged.
                List1.ItemsSource =
                    items.Where(t => t.brand.ToLower().Contains(Search1.Text.ToLower())).ToList();

            }
            catch (Exception){ }





        }

        async void GetStore()
        {
            var client = new StoreWebservice();
            Indi2.IsRunning = true;
            Indi2.IsVisible = true;
            // The query passes the bound store's image1 and image2 as parameters. The busy
            // indicator stays up until the main-thread callback hides it, and the catch ensures
            // that callback reaches the hiding step.
            var myList = await client.GetStoreJsonAsync("storeq3.php?image1=" + myItem.image1 + "&image2=" + myItem.image2);

            Device.BeginInvokeOnMainThread(() =>
            {
               try
                {
                    items = myList;

                    List1.ItemsSource = items;


                    if (myList.Count() < 1)
                        DisplayAlert("Data Kosong", "Data tidak ditemukan silahkan mencoba yg lain", "OK");
                }
                catch (Exception) { }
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
