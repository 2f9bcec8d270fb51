/*
 * Three Xamarin.Forms pieces: a search page that holds two picked values, a searchable list page
 * of Brand records, and the cell that draws each Brand row. The search page opens ListGadget2
 * modally to pick a start or end value and gets the pick back through the MessagingCenter messages
 * "Start" and "End". Its search button passes both texts in a new Store to ListStore4. The list
 * page loads Brand records from App.BrandDatabase when its binding context is set, filters them as
 * the search text changes, and pushes ListStore for a tapped row. Both pages use the same
 * settings-backed ad counter, and a ShowMe flag decides whether leaving a page requests another
 * ad.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;
using SQLite.Net;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Myapp
{
	public partial class Mytravel : ContentPage
	{
        Label startLabel;
        /// <summary>
        /// Shows the text sent with the "Start" message and stays "..." until then; Button2 passes
        /// this text on as image1.
        /// </summary>
        Label gadgetLabel;
        Label endLabel;
        /// <summary>
        /// Shows the text sent with the "End" message, and Button2 passes it on as image2.
        /// </summary>
        Label gadget2Label;
        /// <summary>
        /// One Store is shared by both picker buttons, and only its image field changes before each
        /// modal push, so the picker sees whichever button was pressed last.
        /// </summary>
        Store storeItem;
        public Mytravel()
        {
			
			InitializeComponent();
            Title = "Pencarian";
            
            Button2.BackgroundColor = Color.FromHex("2196F3");
            Button4.BackgroundColor = Color.FromHex("8BC34A");
            Button5.BackgroundColor = Color.FromHex("8BC34A");
            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
            // only the third platform gets the larger FSmall size.
            Button2.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FSmall, FontAttributes.Bold));
            Button4.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FSmall, FontAttributes.Bold));
            Button5.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
                                             Font.SystemFontOfSize(App.FSmall, FontAttributes.Bold));
            // Behaviours

            Button2.Clicked += Button2_Click;
            Button4.Clicked += Button4_Click;
            Button5.Clicked += Button5_Click;
            
            Button2.Text = "Cari";
            Button4.Text = "Berangkat";
            Button5.Text = "Tujuan";
            
            startLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.Black,
                FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
                FontAttributes = FontAttributes.Bold,
                Text = " "
            };

            gadgetLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.Black,
                FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
                FontAttributes = FontAttributes.Bold,
                Text = "...",
            };
            endLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.Black,
                FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
                FontAttributes = FontAttributes.Bold,
                Text = " "
            };

            gadget2Label = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.Black,
                FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
                FontAttributes = FontAttributes.Bold,
                Text = "...",
            };
            Layout1.BackgroundColor = Color.FromHex("ECEFF1");
            Layout2.BackgroundColor = Color.FromHex("CFD8DC");
            Layout1.Children.Add(gadgetLabel);
            Layout2.Children.Add(gadget2Label);

			// get from select screen           
            storeItem = new Store();
            // The handlers only overwrite label text, so a later pick replaces an earlier one;
            // messages from any sender type other than ListGadget2 do not reach them.
            MessagingCenter.Subscribe<ListGadget2, string>(this, "Start", (sender, message) =>
            {
                gadgetLabel.Text = message;
            });
            MessagingCenter.Subscribe<ListGadget2, string>(this, "End", (sender, message) =>
            {
                gadget2Label.Text = message;
            });
            // When the stored BuyApp setting contains "Buy", no interstitial is shown and the ad
            // counter is not advanced.
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {
                //Biasa            
            }
            else
            {                
                // The interstitial shows when the counter is a multiple of the modulus. With a
                // modulus of 3, it shows at counter values 0, 3 and 6. The increment comes after
                // the check, so each page construction moves the counter by one.
                if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
                {
                    DependencyService.Get<IMyadmobinter>().Show();
                }
                Helpers.Settings.ShowAds++;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // ShowMe is set on each appearance and cleared by every button or row handler before
            // it navigates away.
            Helpers.Settings.ShowMe = true;
            GASConnect.Track_App_Page("ikereta.Mytravel");
        }
        protected override void OnDisappearing()
        {
            // This stays true only when the page is left other than through its own handlers, so
            // the ad request runs on leaving, not when this page opens its child pages.
            if (Helpers.Settings.ShowMe == true)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }
            base.OnDisappearing();
        }
		async void Button4_Click (object sender, EventArgs e)
		{
            Helpers.Settings.ShowMe = false;
            // "image1" marks a start pick, and Button5 sets "image2" for an end pick on the same
            // Store.
            storeItem.image = "image1";
            var page = new ListGadget2();
            page.BindingContext = storeItem;
			// The picker is modal, so this page stays underneath it and its subscribed labels
			// update while the picker is open.
			await Navigation.PushModalAsync (page);
		}

		async void Button5_Click (object sender, EventArgs e)
		{
            Helpers.Settings.ShowMe = false;
            storeItem.image = "image2";
            var page = new ListGadget2();
            page.BindingContext = storeItem;
            await Navigation.PushModalAsync (page);
		}

		void Button2_Click (object sender, EventArgs e)
		{
            Helpers.Settings.ShowMe = false;
            // A fresh Store, separate from storeItem, carries both label texts; if nothing was
            // picked, they are still the "..." placeholders.
            Store storeItem2 = new Store();
            storeItem2.image1 = gadgetLabel.Text;
            storeItem2.image2 = gadget2Label.Text;
            var page = new ListStore4();
            page.BindingContext = storeItem2;
            // Pushed onto the navigation stack rather than modally, so the results page gets a
            // back button to this one.
            Navigation.PushAsync(page);
		}
	}

    public partial class ListBrand2
    {
        /// <summary>
        /// This stays null until a Brand is bound, and it is filtered but never replaced by the
        /// search handler.
        /// </summary>
        IEnumerable<Brand> items;
        Brand myItem;
        public ListBrand2()
        {
			InitializeComponent ();
            Title = "Detail";
            DataTemplate template = new DataTemplate(typeof(BrandCell2));

            // Give a base template
            List1.ItemTemplate = template;
            // allow the item to flex depend on how big the text is..
            List1.HasUnevenRows = true;
            // check for Android and define the rowheight
            if (Device.OS == TargetPlatform.Android)
            {
                // Android gets a base row height scaled by App.PMulti; with PMulti 1.5 it is 70 ×
                // 1.5 = 105.
                List1.RowHeight = PMultiChange(70);
            }

            List1.ItemSelected += List1_ItemSelected;
            
            // Search with live update
            Search1.SearchButtonPressed += Search1_SearchButtonPressed;
            // Every keystroke filters again, which gives live results without pressing search.
            Search1.TextChanged += Search1_TextChanged;
            // This follows the same purchase check and ad counter as the search page, so opening
            // either page advances the shared counter.
            if (Helpers.Settings.BuyApp.Contains("Buy"))
            {
                //Biasa            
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
		/// The station list is loaded once, each time a Brand is bound. The page must receive its
		/// Brand before it first appears, or items is still null in OnAppearing.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			myItem = (Brand)BindingContext;
            // Each new binding context reloads the records matching the bound Brand's brand value.
            items = App.BrandDatabase.GetItemsBrand(myItem.brand);
		}
		
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Helpers.Settings.ShowMe = true;
            // The full list is assigned on every appearance, so coming back from the detail page
            // shows all records even if the search bar still holds text.
            List1.ItemsSource = items;
            // The alert is not awaited; the empty list stays in place behind it.
            if (items.Count() < 1)
            {
                DisplayAlert("Data Kosong", "Data tidak ditemukan silahkan mencoba yg lain", "OK");
            }
        }
        protected override void OnDisappearing()
        {
            if(Helpers.Settings.ShowMe == true)
            {
                DependencyService.Get<IMyadmobinter>().ShowMe();
            }
            base.OnDisappearing();
        }
        void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
            // Clearing the selection below raises this event again with null, and this guard ends
            // that second call.
            if (e.SelectedItem == null) return;
            Helpers.Settings.ShowMe = false;
            // Load the detail here...
            Brand selectedItem = (Brand)e.SelectedItem;
            // Resetting the selection lets the same row be tapped again after returning from the
            // detail page.
            List1.SelectedItem = null;
            var page = new ListStore();
            page.BindingContext = selectedItem;
            Navigation.PushAsync(page);
		}
        void Search1_SearchButtonPressed(object sender, EventArgs e)
        {
            
        }

        void Search1_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Both sides are lowercased, so "ab" matches "Abc". The filter always starts from
                // the full items, so deleting characters widens the results again. If filtering
                // throws, the list keeps its previous source.
                List1.ItemsSource = items.Where(t => t.brand.ToLower().Contains(Search1.Text.ToLower())).ToList();
            }
            catch (Exception) { 
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so 90 × 0.75 = 67.5 becomes 67.
        /// </summary>
        int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }
    }

    /// <summary>
    /// The row shows custom1 on top, then image2 and image4 side by side, then image3 and image5
    /// side by side.
    /// </summary>
    public class BrandCell2 : ViewCell
    {
        public BrandCell2()
        {
            Label lbl_Desc = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("2196F3"),
                FontSize = Device.OnPlatform(App.FNano,App.FNano,App.FMicro),
                FontAttributes = FontAttributes.Bold,
            };
            lbl_Desc.SetBinding(Label.TextProperty, "custom1");

            Label lbl_Depart = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FPico, App.FPico, App.FNano),
                FontAttributes = FontAttributes.Bold,
            };
            lbl_Depart.SetBinding(Label.TextProperty, "image2");
            Label lbl_Arrive = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FPico, App.FPico, App.FNano),
                FontAttributes = FontAttributes.Bold,
            };
            lbl_Arrive.SetBinding(Label.TextProperty, "image3");
            Label lbl_DepartTime = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("8BC34A"),
                FontSize = Device.OnPlatform(App.FPico, App.FPico, App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            lbl_DepartTime.SetBinding(Label.TextProperty, "image4");

            Label lbl_ArriveTime = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("8BC34A"),
                FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            lbl_ArriveTime.SetBinding(Label.TextProperty, "image5");

            Layout<View> layout_Depart = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                Children = { lbl_Depart, lbl_DepartTime },
                Orientation = StackOrientation.Horizontal
            };
            Layout<View> layout_Arrive = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                Children = { lbl_Arrive, lbl_ArriveTime },
                Orientation = StackOrientation.Horizontal
            };
            // Only this outer stack has padding; the two inner rows sit flush inside it.
            Layout<View> layout_Cell = new StackLayout
            {

                Padding = new Thickness(5, 5, 5, 5),
                Children = { lbl_Desc, layout_Depart, layout_Arrive }
            };
            this.View = layout_Cell;
        }
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

            // On iOS each cell sets its own height from text length; Android instead uses the
            // list's RowHeight set by the page.
            if (Device.OS == TargetPlatform.iOS)
            {
                // Any exception here, such as a null text or a binding context that is not a
                // Brand, is swallowed, and Height keeps whatever was set before the failure.
                try { 
                Brand selectedItem = (Brand)BindingContext;
                // The length thresholds are scaled by PMulti too. With PMulti 1, a custom1 of 45
                // characters is over 30, so the height is 60; a custom4 of 20 characters then adds
                // 30, for 90.
                if(selectedItem.custom1.Length > PMultiChange(90))
                {
                    Height = PMultiChange(100);
                }else if(selectedItem.custom1.Length > PMultiChange(60))
                {
                    Height = PMultiChange(80);
                }else if (selectedItem.custom1.Length > PMultiChange(30))
                {
                    Height = PMultiChange(60);
                } else
                {
                    Height = PMultiChange(40);
                }
                // The custom4 length adds a second step to the height chosen from custom1, with
                // thresholds of 100, 70 and 40.
                if(selectedItem.custom4.Length > PMultiChange(100))
                {
                    Height += PMultiChange(90);
                }
                else if (selectedItem.custom4.Length > PMultiChange(70))
                {
                    Height += PMultiChange(70);
                }
                else if (selectedItem.custom4.Length > PMultiChange(40))
                {
                    Height += PMultiChange(50);
                }
                else
                {
                    Height += PMultiChange(30);
                }
                    }catch { 
                }
            }

		}
        /// <summary>
        /// This repeats the page's scaling helper, so the cell's heights scale by the same
        /// App.PMulti factor.
        /// </summary>
        int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }

    }
}
