/*
 * Binding puts the string in Label1 and starts GetStore, which fetches the storeq2.php rows for it
 * into List1 while Indi2 spins. Ads follow the same Settings counter as the other pages.
 */
using Xamarin.Forms;
using System.Linq;
using Myapp.Helpers;

namespace Myapp
{
	public partial class ListStore2 : ContentPage
	{
		string myItem;
		/// <summary>
		/// The trains of one category, the key that Mymenu and Mymenu2 bind as a string.
		/// </summary>
		public ListStore2 ()
		{
			InitializeComponent ();
			Title = "Jadwal";

			List1.ItemTemplate = new DataTemplate (typeof(StoreCell4));
			List1.HasUnevenRows = true;
			// Row height is 70 scaled by App.PMulti, and it is set on Android only.
			if (Device.OS == TargetPlatform.Android) {
				List1.RowHeight = PMultiChange(70);
			}

			Label1.VerticalTextAlignment = TextAlignment.Center;
			Label1.HorizontalTextAlignment = TextAlignment.Start;
			// Label1 is styled in code; only its text comes from the binding.
			Label1.TextColor = Color.FromHex("8BC34A");
			Label1.FontSize = Device.OnPlatform<int> (App.FNano, App.FNano, App.FMicro);
			Label1.FontAttributes = FontAttributes.Bold;

			if (Settings.BuyApp.Contains ("Buy")) {
			}else{
				if (Settings.ShowAds % Myconstants.admobinter_mod == 0) {
					DependencyService.Get<IMyadmobinter> ().Show ();
				}
				Settings.ShowAds++;
			}
		}

		protected override void OnBindingContextChanged()
		{
			// This is a cast to string: a non-string context throws InvalidCastException, while
			// null leaves Label1 empty and sends an empty category.
			myItem = (string)BindingContext;
			Label1.Text = myItem;
			GetStore ();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Settings.ShowMe = true;
		}
		protected override void OnDisappearing()
		{
			if (Settings.ShowMe) {
				DependencyService.Get<IMyadmobinter> ().ShowMe ();
			}
			base.OnDisappearing();
		}

		async void GetStore()
		{
			var webService = new StoreWebservice();
			Indi2.IsRunning = true;
			Indi2.IsVisible = true;
			var stores = await webService.GetStoreJsonAsync ("storeq2.php?category="+myItem);

			Device.BeginInvokeOnMainThread(() => {
				List1.ItemsSource = stores;
				// Zero rows raise the empty-data alert; the list is still assigned, so any earlier
				// rows are cleared.
				if (stores.Count()<1){
					DisplayAlert("Data Kosong","Data tidak ditemukan silahkan mencoba yg lain","OK");
				}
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
