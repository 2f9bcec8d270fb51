/*
 * Shows a schedule-style list of Store records fetched from a web service for the Store passed in
 * as the binding context. The constructor builds the list template, styles the two header labels
 * and adds a black three-column header grid whose 3:1:1 widths match the StoreCell3 rows below it.
 * Setting the binding context fills the labels and starts GetStore, which loads the list
 * asynchronously. Interstitial ads are counted on each construction and triggered again from
 * OnDisappearing through the shared Settings flags.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;
using System.Collections;
using Myapp.Helpers;

namespace Myapp
{
	public partial class ListStore3 : ContentPage
	{
		/// <summary>
		/// Last result set assigned to the list; written only on the main thread inside GetStore.
		/// </summary>
		IEnumerable<Store> items;
		/// <summary>
		/// Store this page was opened for; its image1 value keys the web request.
		/// </summary>
		Store myItem;
		public ListStore3 ()
		{
			InitializeComponent ();
			Title = "Jadwal";

			var cell = new DataTemplate (typeof(StoreCell3));

			List1.ItemTemplate = cell;
			List1.HasUnevenRows = true;
			if (Device.OS == TargetPlatform.Android) {
				// Scales a fixed row height by App.PMulti on Android only; other platforms size
				// rows from the cell.
				List1.RowHeight = PMultiChange(40);
			}

			List1.ItemSelected += List1_ItemSelected;
			Label1.VerticalTextAlignment = TextAlignment.Center;
			Label1.HorizontalTextAlignment = TextAlignment.Start;
			Label1.TextColor = Color.FromHex("8BC34A");
			// Device.OnPlatform takes iOS, Android and Windows Phone values in that order, so iOS
			// and Android share one size here.
			Label1.FontSize = Device.OnPlatform<int> (App.FNano, App.FNano, App.FMicro);
			Label1.FontAttributes = FontAttributes.Bold;

			Label2.VerticalTextAlignment = TextAlignment.Center;
			Label2.HorizontalTextAlignment = TextAlignment.Start;
			Label2.TextColor = Color.FromHex ("FFEB3B");
			Label2.FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano);
			Label2.FontAttributes = FontAttributes.Bold;

			Label stationLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,
				Text = "Stasiun"

			};

			Label departLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,
				Text = "Brkt"

			};


			Label arriveLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,
				Text = "Datang"

			};

			var header = new Grid {
				Padding = new Thickness (5, 5, 5, 5),
				BackgroundColor=Color.Black,
				VerticalOptions= LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) },
				},

				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength (3, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
				}
			};
			// Add elements to specific rows and columns
			header.Children.Add (stationLabel,  0, 0);
			// Column 1 gets arriveLabel and column 2 departLabel, the same order StoreCell3 uses
			// for its bound labels.
			header.Children.Add (arriveLabel,  1, 0);
			header.Children.Add (departLabel,  2, 0);
			Layout1.Children.Add (header);
			// Ads are skipped entirely when BuyApp contains "Buy"; otherwise ShowAds counts page
			// constructions.
			if (Settings.BuyApp.Contains ("Buy")) {
			}else{
				// With admobinter_mod of 3, the interstitial shows when ShowAds is 0, 3, 6 and so
				// on, because the counter is checked before it is incremented.
				if (Settings.ShowAds % Myconstants.admobinter_mod == 0) {
					DependencyService.Get<IMyadmobinter> ().Show ();
				}
				Settings.ShowAds++;
			}
		}
		 
	

		protected override void OnBindingContextChanged()
		{
			// BindingContext must be a Store: a null context throws on the brand access and
			// another type fails the cast.
			myItem = (Store)BindingContext;
			Label1.Text = myItem.brand;
			Label2.Text = myItem.custom3;
			GetStore ();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Settings.ShowMe = true;
		}
		protected override void OnDisappearing()
		{
			// ShowMe is set true on every appearance, so this ad call runs on each disappearance
			// unless other code clears the flag.
			if (Settings.ShowMe) {
				DependencyService.Get<IMyadmobinter> ().ShowMe ();
			}
			base.OnDisappearing();
		}
		void List1_ItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
		}

		async void GetStore()
		{
			var webService = new StoreWebservice();
			Indi2.IsRunning = true;
			Indi2.IsVisible = true;
			// Awaits the request first, so the labels and indicator are already set before the
			// list fills.
			var stores = await webService.GetStoreJsonAsync ("storeq1.php?image1="+myItem.image1);

			// Marshals the list update back onto the UI thread.
			Device.BeginInvokeOnMainThread(() => {
				try{
					items = stores;
					List1.ItemsSource = items;
					// Count enumerates the results; an empty set raises an alert, and a null
					// result throws into the empty catch.
					if (Enumerable.Count(stores)<1){
						DisplayAlert("Data Kosong","Data tidak ditemukan silahkan mencoba yg lain","OK");
					}
				}catch(Exception){
				}
				// Sits outside the try, so the spinner stops even when the list update throws.
				Indi2.IsRunning = false;
				Indi2.IsVisible = false;

			});


		}

		private int PMultiChange(int source)
		{
			// Casting truncates toward zero: with PMulti 1.27, 40 gives 50.8, returned as 50.
			return (int)(source * App.PMulti);
		}
	}
}
