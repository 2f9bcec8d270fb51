/*
 * Queries the remote store3.php endpoint for Store records and lists them in StoreCell2 rows under
 * a fixed Program/Show header. A fetch starts when a Store is bound as BindingContext, using its
 * gadget, or when the search button is pressed, using the bar text. Typing only filters the last
 * results locally. Tapping a row asks whether to set an alarm, then passes the row's gadget and
 * its image2, parsed as an integer, to the platform alarm service. The ad counter and ShowMe flag
 * work as on the other list pages.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace Myapp
{
	public partial class ListSearch : ContentPage
	{
		/// <summary>
		/// Holds the last fetched results and stays null until GetStore completes.
		/// </summary>
		IEnumerable<Store> items;

		public ListSearch()
		{
			InitializeComponent();
			this.Title = "Pencarian";

			DataTemplate dt = new DataTemplate(typeof(StoreCell2));
			List1.ItemTemplate = dt;
			List1.HasUnevenRows = true;
			if (Device.OS == TargetPlatform.Android) {
				List1.RowHeight =  PMultiChange(90);
			}
			List1.ItemSelected += List1_ItemSelected;

			Search1.SearchButtonPressed += Search1_SearchButtonPressed;
			Search1.TextChanged += Search1_TextChanged;

			Label1.VerticalTextAlignment = TextAlignment.Center;
			Label1.HorizontalTextAlignment = TextAlignment.Center;
			Label1.TextColor = Color.FromHex("FFEB3B");
			Label1.FontSize = Device.OnPlatform<int>(App.FNano, App.FNano, App.FMicro);

			Label programLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int>(App.FNano, App.FNano, App.FMicro),
				FontAttributes = FontAttributes.Bold,
				Text = "Program"
			};
			Label showLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int>(App.FNano, App.FNano, App.FMicro),
				FontAttributes = FontAttributes.Bold,
				Text = "Show"
			};
			// Columns split 3:1, so Program takes three quarters of the width and Show the rest.
			var header = new Grid
			{
				Padding = new Thickness(5, 5, 5, 5),
				BackgroundColor = Color.Black,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowDefinitions =
							{
								new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
									},
				ColumnDefinitions =
							{
								new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
								new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
							}
			};

			header.Children.Add(programLabel, 0, 0);
			header.Children.Add(showLabel, 1, 0);
			// The header is appended after any children Layout1 already has.
			Layout1.Children.Add(header);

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
		protected override void OnBindingContextChanged()
		{
			// Anything other than a Store, or a null context, throws here. Otherwise its gadget
			// becomes the first search.
			var store = (Store)BindingContext;
			GetStore(store.gadget);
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

		async void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem == null) return;
			Helpers.Settings.ShowMe = false;
			var store = (Store)e.SelectedItem;
			List1.SelectedItem = null;

			// Only a Yes answer saves the alarm.
			var takealarm = await DisplayAlert("Set Alarm?", "Tambahkan alarm jadwal " + store.gadget + "?", "Yes", "No");
			if (takealarm)
			{
				// image2 must hold an integer string, since int.Parse throws otherwise.
				DependencyService.Get<IMyalarm>().SaveAlarm(store.gadget,int.Parse(store.image2));
			}
		}

		void Search1_SearchButtonPressed(object sender, EventArgs e)
		{
			GetStore(Search1.Text);
		}

		void Search1_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				// Filters only the last fetched results locally; before the first fetch completes
				// items is null and the exception is swallowed.
				List1.ItemsSource = items.Where(t => t.gadget.ToLower().Contains(Search1.Text.ToLower())).ToList();
			}
			catch (Exception)
			{
			}
		}


		async void GetStore(string search)
		{
			var webService = new StoreWebservice();
			// The busy indicator is shown before the request and hidden in the main-thread
			// callback below.
			Indi2.IsRunning = true;
			Indi2.IsVisible = true;
			// The search text is URL encoded, so spaces or '&' stay part of it.
			var results = await webService.GetStoreJsonAsync("store3.php?search=" + System.Net.WebUtility.UrlEncode(search));

			// UI updates run on the main thread. A null result makes Count throw, which is caught,
			// and the indicator is still hidden afterwards.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					items = results;
					List1.ItemsSource = items;
					if (results.Count() < 1)
					{
						DisplayAlert("Data Kosong", "Data tidak ditemukan silahkan mencoba yg lain", "OK");
					}
				}
				catch (Exception)
				{
				}
				Indi2.IsRunning = false;
				Indi2.IsVisible = false;
			});
		}

		int PMultiChange(int source)
		{
			return (int)(source * App.PMulti);
		}

	}
}
