/*
 * Shows the stores of one Brand record in a list beneath a black three-column header row. The
 * constructor builds the list template, styles the labels, adds the header row and may show an
 * interstitial ad. Setting the page's BindingContext to a Brand fills the two title labels and
 * starts GetStore. GetStore fetches Store records from a web service and binds them on the main
 * thread. Appearing sets Settings.ShowMe, and disappearing calls the ad service's ShowMe while
 * that flag is true.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using Myapp.Helpers;

namespace Myapp
{
	public partial class ListStore : ContentPage
	{
		
		IEnumerable<Store> items;
		Brand myItem;
		
		public ListStore ()
		{
			InitializeComponent ();
			this.Title = "Jadwal";
			
			
			var dataTemplate = new DataTemplate (typeof (StoreCell3));
			List1.ItemTemplate = dataTemplate;
			List1.HasUnevenRows = true;
			
			// Only on Android is a fixed row height set, scaled by PMultiChange. Other platforms
			// keep the uneven rows sized by each StoreCell3.
			if(Device.OS == TargetPlatform.Android){List1.RowHeight = PMultiChange(40);}
			List1.ItemSelected+= List1_ItemSelected;
			
			Label1.VerticalTextAlignment = TextAlignment.Center;
			Label1.HorizontalTextAlignment = TextAlignment.Start;
			Label1.TextColor =Color.FromHex("8BC34A");
			// Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
			// only the third platform gets FMicro.
			Label1.FontSize =Device.OnPlatform(App.FNano,App.FNano,App.FMicro);
			Label1.FontAttributes =FontAttributes.Bold;
			
			Label2.VerticalTextAlignment = TextAlignment.Center;
			Label2.HorizontalTextAlignment = TextAlignment.Start;
			Label2.TextColor =Color.FromHex("FFEB3B");
			Label2.FontSize =Device.OnPlatform(App.FPico,App.FPico,App.FNano);
			Label2.FontAttributes =FontAttributes.Bold;
			
			
				Label stationLabel = new Label {
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
				FontAttributes=FontAttributes.Bold,
				Text="Stasiun"
				};
				
				Label departLabel = new Label {
					VerticalTextAlignment =  TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = Color.White,
					FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
					FontAttributes=FontAttributes.Bold,
					Text="Brkt"
				};
			
				Label arriveLabel = new Label {
					VerticalTextAlignment =  TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = Color.White,
					FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
					FontAttributes=FontAttributes.Bold,
					Text="Datang"
				};
			
				// Star widths of 3, 1 and 1 give the station column three fifths of the width.
				// Note that arriveLabel sits in column 1 and departLabel in column 2.
				var header = new Grid{
					Padding = new Thickness(5,5,5,5),
					BackgroundColor = Color.Black,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions = 
					{
						new RowDefinition{Height = new GridLength(1, GridUnitType.Auto)}
					},
					
					ColumnDefinitions = 
					{
						new ColumnDefinition{Width = new GridLength(3, GridUnitType.Star)},
						new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
						new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)}
					},
					Children =
					{
						{stationLabel,0,0},
						{arriveLabel,1,0},
						{departLabel,2,0}
					}
					
				};

            Layout1.Children.Add (header);
			
			
			// Unless BuyApp contains "Buy", the counter is tested before it is incremented. With a
			// modulus of 3, counter values 0, 3 and 6 show the ad.
			if(Settings.BuyApp.Contains("Buy")){}else{
				if(Settings.ShowAds % Myconstants.admobinter_mod == 0){
					DependencyService.Get<IMyadmobinter>().Show();
				}
			Settings.ShowAds++;
			}
			
		}
		
		protected override void OnBindingContextChanged ()
		{
			// The fetch restarts on every context change and uses that Brand's image1.
			myItem =(Brand) base.BindingContext;
			Label1.Text = myItem.brand;
			Label2.Text = myItem.custom2;
			GetStore();
		}
		
		protected override void OnAppearing ()
		{base.OnAppearing ();
			Settings.ShowMe = true;
		}
		
		protected override void OnDisappearing ()
		{
			if(Settings.ShowMe){
				DependencyService.Get<IMyadmobinter>().ShowMe();
			}
			
			base.OnDisappearing ();
		}
		
		/// <summary>
		/// This handler is attached in the constructor and does nothing when an item is selected.
		/// </summary>
		void List1_ItemSelected(object sender, SelectedItemChangedEventArgs e){
		}
		
		async void GetStore(){
					Indi2.IsRunning =true;
					Indi2.IsVisible =true;
					StoreWebservice storeWebservice = new StoreWebservice();
					Store[] stores = await storeWebservice.GetStoreJsonAsync("storeq1.php?image1="+myItem.image1);
					// The indicator is hidden after the try block, so it stops even when binding
					// throws.
					Device.BeginInvokeOnMainThread(()=>{
				try{
					items = stores;
					List1.ItemsSource = items;
					if(stores.Count() < 1){
						DisplayAlert("Data Kosong","Data tidak ditemukan silahkan mencoba yg lain","OK"); }
					
					}catch(Exception ex){}
				Indi2.IsRunning =false;
				Indi2.IsVisible =false;
				});
			
		}
		
		
		
		
		
		/// <summary>
		/// The result is truncated toward zero. For example, 40 with a PMulti of 1.5 gives 60.
		/// </summary>
		int PMultiChange(int source){return (int)(source*App.PMulti);}
		
	}
}
