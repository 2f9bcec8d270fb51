/*
 * Collects a minimum and a maximum as text, and the Jadwal button opens ListPrice bound to a Store
 * built from the two values. The labels and entries are created in code and placed one pair per
 * layout, into Layout1 and Layout2. The ad counter and ShowMe handling work as on the other pages.
 */
using System;
using System.Net.Http;
using Xamarin.Forms;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace Myapp
{
	public partial class Myprice : ContentPage
	{
		Label minLabel;
		Label maxLabel;
		Entry minEntry;
		Entry maxEntry;

		public Myprice()
		{
			InitializeComponent();

			this.Title = "Pencarian";

			Button2.BackgroundColor = Color.FromHex("03A9F4");
			// Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
			// only the third platform gets FSmall.
			Button2.Font = Device.OnPlatform(Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
				Font.SystemFontOfSize(App.FMicro, FontAttributes.Bold),
				Font.SystemFontOfSize(App.FSmall, FontAttributes.Bold));

			Button2.Clicked += Button2_Click;
			Button2.Text = "Jadwal";

			minLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
				FontAttributes = FontAttributes.Bold,
				Text = "Minimal:"
			};

			maxLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform(App.FMicro, App.FMicro, App.FSmall),
				FontAttributes = FontAttributes.Bold,
				Text = "Maksimal:"
			};

			minEntry = new Entry();
			maxEntry = new Entry();


			Layout1.BackgroundColor = Color.FromHex("ECEFF1");
			Layout2.BackgroundColor = Color.FromHex("CFD8DC");
			Layout1.Children.Add(minLabel);
			Layout1.Children.Add(minEntry);
			Layout2.Children.Add(maxLabel);
			Layout2.Children.Add(maxEntry);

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

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Helpers.Settings.ShowMe = true;
			GASConnect.Track_App_Page("ikereta.Myprice");
		}

		protected override void OnDisappearing()
		{
			if (Helpers.Settings.ShowMe)
			{
				DependencyService.Get<IMyadmobinter>().ShowMe();
			}
			base.OnDisappearing();
		}

		void Button2_Click(object sender, EventArgs e)
		{
			int min, max;
			// Both entries must parse as int. E.g. "10" and "abc" return here with no navigation
			// and ShowMe left on. A null entry text also fails.
			if (!int.TryParse(minEntry.Text, out min) || !int.TryParse(maxEntry.Text, out max))
			{
				return;
			}
			Helpers.Settings.ShowMe = false;

			// Store(min, max) carries the range to ListPrice through its BindingContext.
			var range = new Store(min, max);
			var itemDetailPage = new ListPrice() { BindingContext = range };
			Navigation.PushAsync(itemDetailPage);

		}

	}
}
