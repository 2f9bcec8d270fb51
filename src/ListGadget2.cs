/*
 * Lists every gadget from the local database with a search filter. When the user picks one, the
 * page sends its text through MessagingCenter and closes its modal page. The bound Store picks the
 * message: if its image contains image1 the text goes out as Start, if it contains image2 as End,
 * and otherwise nothing is sent before closing. Construction may call IMyadmobinter.Show and
 * counts constructions in Helpers.Settings.ShowAds. The shared ShowMe setting is set on appearing
 * and cleared on selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Myapp
{
    public partial class ListGadget2 : ContentPage
    {
        IEnumerable<Gadget> items;
        private Store myItem;

        public ListGadget2()
        {
            InitializeComponent();

            Title = "Detail";
            List1.ItemTemplate = new DataTemplate(typeof(GadgetCell2));
            List1.HasUnevenRows = true;
            
            if (Device.OS == TargetPlatform.Android)
            {
                List1.RowHeight = PMultiChange(40);
            }
            List1.ItemSelected += List1_ItemSelected;
            Search1.SearchButtonPressed += Search1_SearchButtonPressed;
            Search1.TextChanged += Search1_TextChanged;
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {

            }
            else
            {
                // Show is called on every admobinter_mod-th construction: with a mod of 3, counts
                // 0, 3 and 6 trigger it. When BuyApp contains Buy, both the call and the increment
                // are skipped.
                if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    DependencyService.Get<IMyadmobinter>().Show();
                }

                Helpers.Settings.ShowAds++;
            }

          
            items = App.GadgetDatabase.GetItemsAll();


        }

       
        protected override void OnBindingContextChanged()
        {
            myItem = (Store)BindingContext;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

                Helpers.Settings.ShowMe = true;
            // Resetting ItemsSource here drops any search filter each time the page reappears.
            List1.ItemsSource = items;
      
        }

 

        void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            Helpers.Settings.ShowMe = false;

            var myItem = (Gadget)e.SelectedItem;

            if (this.myItem.image.Contains("image1"))
            {

                MessagingCenter.Send<ListGadget2, string>(this, "Start", myItem.gadget);
            }
            else if (this.myItem.image.Contains("image2"))
            {
                MessagingCenter.Send<ListGadget2, string>(this, "End", myItem.gadget);

            }
            Navigation.PopModalAsync();
        }

        void Search1_SearchButtonPressed(object sender, EventArgs e)
        {

        }

        void Search1_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                // This is a case-insensitive substring match on gadget, and ToList builds the
                // result once per keystroke. Any exception, such as one from a null search text,
                // is caught and leaves the current list in place.
                List1.ItemsSource =
                    items.Where(t => t.gadget.ToLower().Contains(Search1.Text.ToLower())).ToList();

            }
            catch (Exception){ }





        }

     

        private int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }
    }
}
