/*
 * Builds a Xamarin.Forms category menu page with twelve buttons, each of which pushes a ListStore2
 * page carrying a fixed category string as its BindingContext. The constructor does all the
 * styling, labeling, event wiring and platform-specific sizing in code. It also starts a loading
 * indicator and may show an interstitial ad based on a persisted visit counter. The page and its
 * handlers share the Settings.ShowMe flag: OnAppearing raises it, CallStore lowers it before
 * navigating, and OnDisappearing calls the ad service's ShowMe only while it is still raised. So
 * leaving through a category button skips that call, but leaving any other way does not.
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace Myapp
{
	public partial class Mymenu2 : ContentPage
	{
		/// <summary>
		/// InitializeComponent must run first because it creates the buttons, labelLoading and
		/// Indi1 fields; touching them before it would hit null references.
		/// </summary>
		public Mymenu2()
		{
			InitializeComponent();

			this.Title = "Next Playing";
			// Backgrounds use four hex colors, each shared by three consecutive buttons: Button1,
			// 2 and 5, then 6 to 8, 9 to 11 and 12 to 14.
			Button1.BackgroundColor=Color.FromHex("039BE5");
			Button2.BackgroundColor=Color.FromHex("039BE5");
			Button5.BackgroundColor=Color.FromHex("039BE5");
			Button6.BackgroundColor=Color.FromHex("03A9F4");
			Button7.BackgroundColor=Color.FromHex("03A9F4");
			Button8.BackgroundColor=Color.FromHex("03A9F4");
			Button9.BackgroundColor=Color.FromHex("29B6F6");
			Button10.BackgroundColor=Color.FromHex("29B6F6");
			Button11.BackgroundColor=Color.FromHex("29B6F6");
			Button12.BackgroundColor=Color.FromHex("4FC3F7");
			Button13.BackgroundColor=Color.FromHex("4FC3F7");
			Button14.BackgroundColor=Color.FromHex("4FC3F7");
			
			Button1.TextColor=Color.FromHex("ffffff");
			Button2.TextColor=Color.FromHex("ffffff");
			Button5.TextColor=Color.FromHex("ffffff");
			Button6.TextColor=Color.FromHex("ffffff");
			Button7.TextColor=Color.FromHex("ffffff");
			Button8.TextColor=Color.FromHex("ffffff");
			Button9.TextColor=Color.FromHex("ffffff");
			Button10.TextColor=Color.FromHex("ffffff");
			Button11.TextColor=Color.FromHex("ffffff");
			Button12.TextColor=Color.FromHex("ffffff");
			Button13.TextColor=Color.FromHex("ffffff");
			Button14.TextColor=Color.FromHex("ffffff");

			// Device.OnPlatform takes the iOS, Android and WinPhone values in that order, so iOS
			// and Android get italic App.FMedium and WinPhone gets italic App.FLarge; the same
			// choice repeats for every button.
			Button1.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button2.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button5.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button6.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button7.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button8.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button9.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button10.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button11.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button12.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button13.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));
			Button14.Font = Device.OnPlatform (Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic), 
				Font.SystemFontOfSize (App.FMedium, FontAttributes.Italic),
				Font.SystemFontOfSize (App.FLarge, FontAttributes.Italic));

			// Each += adds one more handler, so subscribing these again anywhere else would make a
			// single click push two pages.
			this.Button1.Clicked +=new EventHandler(Button1_Click);
			this.Button2.Clicked +=new EventHandler(Button2_Click);
			this.Button5.Clicked +=new EventHandler(Button5_Click);
			this.Button6.Clicked +=new EventHandler(Button6_Click);
			this.Button7.Clicked +=new EventHandler(Button7_Click);
			this.Button8.Clicked +=new EventHandler(Button8_Click);
			this.Button9.Clicked +=new EventHandler(Button9_Click);
			this.Button10.Clicked +=new EventHandler(Button10_Click);
			this.Button11.Clicked +=new EventHandler(Button11_Click);
			this.Button12.Clicked +=new EventHandler(Button12_Click);
			this.Button13.Clicked +=new EventHandler(Button13_Click);
			this.Button14.Clicked +=new EventHandler(Button14_Click);
		
			// These labels are display only; the strings sent to CallStore are fixed in the click
			// handlers and match these labels except for Button1, which shows "All Channel" but
			// sends "All".
			Button1.Text = "All Channel";
			Button2.Text = "Movie";
			Button5.Text = "Kids";
			Button6.Text = "Music";
			Button7.Text = "Entertainment";
			Button8.Text = "Lifestyle";
			Button9.Text = "Knowledge";
			Button10.Text = "News";
			Button11.Text = "Sports";
			Button12.Text = "Religion";
			Button13.Text = "Oriental";
			Button14.Text = "Local";
		
			// Only Android and Windows Phone override the layout bounds, differing only in height
			// (1.1 versus 1.2); other platforms, iOS included, keep the bounds the buttons already
			// have.
			if (Device.OS == TargetPlatform.Android)
			{
				
				AbsoluteLayout.SetLayoutBounds (Button1, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button2, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button5, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button6, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button7, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button8, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button9, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button10, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button11, new Rectangle(0.5, 0, 1.5, 1.1f));
				AbsoluteLayout.SetLayoutBounds (Button12, new Rectangle(0.5, 0, 1.5, 1.1f));		
				AbsoluteLayout.SetLayoutBounds (Button13, new Rectangle(0.5, 0, 1.5, 1.1f));		
				AbsoluteLayout.SetLayoutBounds (Button14, new Rectangle(0.5, 0, 1.5, 1.1f));		
			}
			if (Device.OS == TargetPlatform.WinPhone)
			{
				
				AbsoluteLayout.SetLayoutBounds (Button1, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button2, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button5, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button6, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button7, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button8, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button9, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button10, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button11, new Rectangle(0.5, 0, 1.5, 1.2f));
				AbsoluteLayout.SetLayoutBounds (Button12, new Rectangle(0.5, 0, 1.5, 1.2f));		
				AbsoluteLayout.SetLayoutBounds (Button13, new Rectangle(0.5, 0, 1.5, 1.2f));		
				AbsoluteLayout.SetLayoutBounds (Button14, new Rectangle(0.5, 0, 1.5, 1.2f));		
			}
			
			// Uses the same iOS, Android, WinPhone argument order as the button fonts, in the
			// generic int form so the size comes back as an integer.
			labelLoading.FontSize = Device.OnPlatform<int> (App.FMedium,App.FMedium,App.FLarge);
			labelLoading.FontAttributes = FontAttributes.Italic;
			Indi1.IsRunning=true;
			Indi1.IsVisible = true;

			// A bought copy (BuyApp containing "Buy", case-sensitive) skips the interstitial and
			// leaves the counter unchanged.
			if (Myapp.Helpers.Settings.BuyApp.Contains ("Buy")) {
			} else {
				// The counter is tested before it is incremented, so a value of 0 shows an ad;
				// with a modulus of 3, values 0, 3, 6 and so on show one and the values in between
				// do not.
				if (Myapp.Helpers.Settings.ShowAds % Myconstants.admobinter_mod == 0)
				{
					DependencyService.Get<IMyadmobinter>().Show();	
				}
				// Incremented on every construction of a copy that is not bought, whether or not
				// an ad was shown, so the modulus counts page openings.
				Myapp.Helpers.Settings.ShowAds++;
			}

		}
		
		/// <summary>
		/// Runs each time the page becomes visible, including on return from a pushed ListStore2
		/// page, so the flag is raised again after CallStore lowered it.
		/// </summary>
		protected override void OnAppearing() {
			base.OnAppearing ();
			Myapp.Helpers.Settings.ShowMe =true;
			// Records a page view under this fixed name on every appearance, not once per
			// construction.
			GASConnect.Track_App_Page("ikereta.Mymenu");
		}
		/// <summary>
		/// Calls the ad service's ShowMe before base.OnDisappearing, and only when CallStore has
		/// not cleared the flag since OnAppearing set it.
		/// </summary>
		protected override void OnDisappearing() {
			if (Myapp.Helpers.Settings.ShowMe) {
				DependencyService.Get<IMyadmobinter>().ShowMe();	
			}
			base.OnDisappearing();
		}
		
		/// <summary>
		/// The receiving page gets the category string itself as its BindingContext, not an object
		/// wrapping it.
		/// </summary>
		void CallStore(string search)
		{
			// Cleared before PushAsync so that, when the push makes this page disappear,
			// OnDisappearing sees false and skips the ad call.
			Myapp.Helpers.Settings.ShowMe = false;
			ListStore2 page = new ListStore2();
			page.BindingContext=search;
			// PushAsync is not awaited, so the click handler returns before the navigation
			// finishes.
			Navigation.PushAsync(page);
		}
		
		/// <summary>
		/// Every handler ignores sender and event args and differs only in the string it passes to
		/// CallStore.
		/// </summary>
		void Button1_Click (object sender, EventArgs e)
		{
			this.CallStore("All");
		}
		void Button2_Click (object sender, EventArgs e)
		{
			this.CallStore("Movie");
		}
		void Button5_Click (object sender, EventArgs e)
		{
			this.CallStore("Kids");
		}
		void Button6_Click (object sender, EventArgs e)
		{
			this.CallStore("Music");
		}
		void Button7_Click (object sender, EventArgs e)
		{
			this.CallStore("Entertainment");
		}
		void Button8_Click (object sender, EventArgs e)
		{
			this.CallStore("Lifestyle");
		}
		void Button9_Click (object sender, EventArgs e)
		{
			this.CallStore("Knowledge");
		}
		void Button10_Click (object sender, EventArgs e)
		{
			this.CallStore("News");
		}
		void Button11_Click (object sender, EventArgs e)
		{
			this.CallStore("Sports");
		}
		void Button12_Click (object sender, EventArgs e)
		{
			this.CallStore("Religion");
		}
		void Button13_Click (object sender, EventArgs e)
		{
			this.CallStore("Oriental");
		}
		void Button14_Click (object sender, EventArgs e)
		{
			this.CallStore("Local");
		}
		/// <summary>
		/// Scales an integer by App.PMulti, and the int cast truncates the product toward zero; for
		/// example, 15 with a multiplier of 1.5 gives 22.5 and returns 22.
		/// </summary>
		int PMultiChange(int source)
		{
			return (int)(source * App.PMulti);
		}
	}
}
