/*
 * Lists brands grouped from the local App.BrandDatabase, filters them as the user types, and opens
 * ListBrand2 for the tapped brand. Items are loaded once in the constructor and reused as the
 * source for every filter. Unless BuyApp contains "Buy", each opening bumps Settings.ShowAds for
 * interstitial ads. Settings.ShowMe decides whether leaving the page calls ShowMe().
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace Myapp
{
	public partial class ListBrand : ContentPage
	{
		IEnumerable<Brand> items;

		public ListBrand()
		{
			InitializeComponent();
			this.Title = "Kereta";
		   
			DataTemplate dt = new DataTemplate(typeof(BrandCell));
			List1.ItemTemplate = dt;
			List1.HasUnevenRows = true;
			if (Device.OS == TargetPlatform.Android) {
				List1.RowHeight =  PMultiChange(70);
			}
			List1.ItemSelected += List1_ItemSelected;

			Search1.SearchButtonPressed += Search1_SearchButtonPressed;
			Search1.TextChanged += Search1_TextChanged;
			if (Helpers.Settings.BuyApp.Contains("Buy"))
			{
			}
			else
			{
				// E.g. with a modulus of 3, stored counts 0, 3 and 6 show an ad before the
				// increment.
				if (Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
				{
					DependencyService.Get<IMyadmobinter>().Show();
				}
				Helpers.Settings.ShowAds++;
			}
			items = App.BrandDatabase.GetGroupbyBrand ();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Helpers.Settings.ShowMe = true;
			List1.ItemsSource = items;
			if (items.Count() < 1)
			{
				DisplayAlert("Data Kosong", "Data tidak ditemukan silahkan mencoba yg lain", "OK");
			}
			GASConnect.Track_App_Page("ikereta.ListBrand");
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
			// Clearing SelectedItem below raises this event again with null, and this return
			// absorbs it.
			if (e.SelectedItem == null) return;
			// Navigating forward turns ShowMe off, so OnDisappearing does not show the ad.
			Helpers.Settings.ShowMe = false;
			var brand = (Brand)e.SelectedItem;
			List1.SelectedItem = null;
			ListBrand2 itemDetailPage = new ListBrand2() { BindingContext = brand };
			Navigation.PushAsync(itemDetailPage);
		}

		void Search1_SearchButtonPressed(object sender, EventArgs e)
		{

		}

		void Search1_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				// Case-insensitive substring match against the full loaded set. A null brand or
				// null search text throws, and the list keeps its previous source.
				List1.ItemsSource = items.Where(t => t.brand.ToLower().Contains(Search1.Text.ToLower())).ToList();
			}
			catch (Exception)
			{
			}
		}

		int PMultiChange(int source)
		{
			return  (int) (source * App.PMulti);
		}

	}
}
