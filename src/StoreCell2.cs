/*
 * Lays out one list row for a Brand record as a bold title above two horizontal pairs of bound
 * text labels. On iOS, OnBindingContextChanged estimates a row height from the lengths of two text
 * fields, since labels wrapping across lines need taller rows there. Every size threshold and
 * height passes through PMultiChange, so all of them scale together with App.PMulti.
 */
using System.Net.Http;
using Xamarin.Forms;

namespace Myapp
{
	public class StoreCell2 : ViewCell
	{
		public StoreCell2()
		{
			Label labelbrand = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("2196F3"),
				FontSize = Device.OnPlatform<int> (App.FNano, App.FNano, App.FMicro),
				FontAttributes = FontAttributes.Bold,
			};
			// Bound properties are resolved by name at runtime from the row's binding context.
			labelbrand.SetBinding(Label.TextProperty, new Binding("custom1"));

			Label labelcustome2 = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,

			};
			labelcustome2.SetBinding(Label.TextProperty, new Binding("image2"));

			Label labelcustome3 = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,

			};
			labelcustome3.SetBinding(Label.TextProperty, new Binding("image3"));

			Label price = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("8BC34A"),
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,

			};
			price.SetBinding(Label.TextProperty, new Binding("image4"));

			Label disc = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("8BC34A"),
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold,

			};
			disc.SetBinding(Label.TextProperty, new Binding("image5"));

			StackLayout stack1 = new StackLayout{
				Padding= new Thickness(0,0,0,0),

				Orientation= StackOrientation.Horizontal,
			};
			// Row one pairs image2 with image4; stack2 below pairs image3 with image5.
			stack1.Children.Add(labelcustome2);
			stack1.Children.Add(price);
			StackLayout stack2 = new StackLayout{
				Padding= new Thickness(0,0,0,0),

				Orientation= StackOrientation.Horizontal,
			};
			stack2.Children.Add(labelcustome3);
			stack2.Children.Add(disc);
			StackLayout stackall = new StackLayout{
				Padding= new Thickness(5,5,5,5),
			};
			stackall.Children.Add(labelbrand);
			stackall.Children.Add(stack1);
			stackall.Children.Add(stack2);

			View = stackall;
		}

		/// <summary>
		/// Calls base first so the binding context is already applied before it is cast.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (Device.OS == TargetPlatform.iOS) {
				try{
					// Any exception, such as a context that is not a Brand or a null custom1, is
					// swallowed, leaving Height at whatever was assigned before the throw.
					var brand = (Brand)BindingContext;
					// The first tier assigns a base height from the custom1 length; the second
					// adds to it from the custom4 length.
					if (brand.custom1.Length > PMultiChange(90)) {
						this.Height =  PMultiChange(100);
					}else
						if (brand.custom1.Length > PMultiChange(60)) {
						this.Height =  PMultiChange(80);
					}else
							if (brand.custom1.Length > PMultiChange(30)) {
						this.Height =  PMultiChange(60);
					}else
					{
						this.Height = PMultiChange(40);
					}
					// With PMulti 1, a custom1 of 70 characters gives 80 and a custom4 of 50 gives
					// 50 more, 130 in total.
					if (brand.custom4.Length > PMultiChange(100)) {
						this.Height +=  PMultiChange(90);
					}else
						if (brand.custom4.Length > PMultiChange(70)) {
						this.Height +=  PMultiChange(70);
					}else
							if (brand.custom4.Length > PMultiChange(40)) {
						this.Height +=  PMultiChange(50);
					}else
					{
						this.Height +=  PMultiChange(30);
					}
				}catch{
				}
			}
		}

		private int PMultiChange(int source)
		{
			// Truncates after scaling, so thresholds and heights are whole numbers.
			return (int)(source * App.PMulti);
		}
	}
}
