/*
 * Shows one bound Gadget: its gadget text in a bold header label and its description as styled
 * HTML in a web view. OnBindingContextChanged stores the item and OnAppearing renders it on every
 * appearance, so the binding context must be set before the page first appears. The constructor's
 * ad counting and the ShowMe flag used by OnAppearing and OnDisappearing are kept in Settings,
 * which the other pages share.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Myapp.Helpers;

namespace Myapp
{
	public partial class DetailInfo : ContentPage {
		
		Label gadgetLabel;
		/// <summary>
		/// wItem and hItem are filled from App sizes on binding and are read only by DisplayImage.
		/// </summary>
		int wItem,hItem,orderMode,totalMode;
		
		Gadget myItem;
		Gadget parentItem;
		
		Mywebview gadgetView, descView;
		
		bool isSound = false, isText = false, isPlay = false, isDraw = false,isArti=false;
		
		HtmlView storeHtml, descHtml;
		string mTitle, mButton,mBookmark;
		Slider storeSlider;
		
		ScrollView myScroll;
		
	
	public DetailInfo() {
		 
		 InitializeComponent ();
		 
		 this.Title = "Info";
		
		
		gadgetLabel = new Label(){
			VerticalTextAlignment = TextAlignment.Center,
			HorizontalTextAlignment = TextAlignment.Start,
			TextColor = Color.White,
			FontSize =  Device.OnPlatform(App.FMicro,App.FMicro,App.FSmall),
			FontAttributes = FontAttributes.Bold,
			Text =string.Empty
		};
		
		// Device.OnPlatform takes its values in iOS, Android, Windows Phone order, so the vertical
		// padding is 0 only on Android.
		Layout1.Padding = new Thickness (5, Device.OnPlatform (5, 0, 5), 5, Device.OnPlatform (5, 0, 5));
		Layout1.BackgroundColor = Color.FromHex ("ECEFF1");
		
		Layout1.Children.Add (gadgetLabel);
		
		descView = new Mywebview{
			WidthRequest = App.WebviewW,
			HeightRequest = App.WebviewH1,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		
		Layout2.Padding = new Thickness (5, Device.OnPlatform (5, 0, 5), 5, Device.OnPlatform (5, 0, 5));
		Layout2.Children.Add (descView);
		
		
		totalMode = 5;
		orderMode = 1;
		isSound = false;
		isText= false;
		isArti=false;
		isPlay=false;
		isDraw=true;
		
		
		// Unless BuyApp contains "Buy", the interstitial shows whenever ShowAds is a multiple of
		// admobinter_mod, and the counter then advances; with a modulus of 3, visits at counts 0,
		// 3 and 6 show it.
		if(Settings.BuyApp.Contains("Buy")){}else{
			if(Settings.ShowAds % Myconstants.admobinter_mod == 0){
				DependencyService.Get<IMyadmobinter>().Show();
		}
		Settings.ShowAds++;
		}
		
	}
	
	
	
	protected override void OnBindingContextChanged ()
		{
			parentItem =(Gadget) base.BindingContext;
			wItem= App.WebviewW;
			hItem= App.WebviewH;
			
			myItem = parentItem;
			
			
		}
		
	protected override void OnAppearing ()
		{base.OnAppearing ();
		Settings.ShowMe = true;
		
		ReadItem();
		}
	protected override void OnDisappearing ()
		{
			if(Settings.ShowMe){
				
				
				DependencyService.Get<IMyadmobinter>().ShowMe();
			}
			
			base.OnDisappearing ();
		}
		
		
		void ReadItem(){
			DisplayItem(myItem);
			isDraw = false;
			
		}
		
		void DisplayItem(Gadget item){
			gadgetLabel.Text = item.gadget;
			String htmlDesc = item.description;
			
				try{
				
				// The description is inserted unescaped, so its own markup renders inside the
				// styled body.
				String html = "<html>"
					+ "<head><style type='text/css'>"
					+ "body,div,p,table,tr,td {color:black;font-size:"+Device.OnPlatform(App.FPico,App.FPico,App.FNano)+"px;text-align:left;} "
					+ "th {width:25%;} "
					+ "td.ttl {width:25%;} "
					+ "td.nfo {width:50%;}"
					+ "</style></head>"
					+ "<body>"
					+ htmlDesc
					+ "</body>"
					+ "</html>";
					
				// A throw while building or assigning the HTML is swallowed, and the view keeps
				// whatever source it had before.
				descView .Source =  new HtmlWebViewSource {Html = html};
				
				 }catch(Exception ee){}
		}
		
		
		
		
		void DisplayImage(String imageuri){
			storeImage.WidthRequest=wItem;
			storeImage.HeightRequest=hItem;
			
			storeImage.Source = imageuri;
			
			
		}
		
		/// <summary>
		/// The cast truncates toward zero: 70 with PMulti 1.5 gives 105, and with 2.25 gives 157.
		/// </summary>
		int PMultiChange(int source){return (int)(source*App.PMulti);}
		
	}
		
	public class Mywebview: WebView{}
	
	public class HtmlView : View {
  /// <summary>
  /// Defaults to null and binds two-way; the Content getter casts the stored object to string.
  /// </summary>
  public static readonly BindableProperty ContentProperty = BindableProperty.Create<HtmlView, object>(p => p.Content, null, BindingMode.TwoWay);

  public string Content {
    get { return (string) GetValue(ContentProperty); }
    set { SetValue(ContentProperty, value); }
  }
}


}
