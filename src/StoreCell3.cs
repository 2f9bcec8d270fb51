/*
 * Renders one Store row as a three-column grid whose 3:1:1 widths line up with the black header
 * built by ListStore3. The first column shows gadget, the second image and the third store. On
 * iOS, changing the binding context adds a height step chosen from the gadget text length, scaled
 * by App.PMulti.
 */
using System.Net.Http;
using Xamarin.Forms;

namespace Myapp
{
	public class StoreCell3 : ViewCell
	{
		public StoreCell3()
		{
			Label stationLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("2196F3"),
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold
			};
			stationLabel.SetBinding(Label.TextProperty, new Binding("gadget"));
			Label departLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
               
			};
			departLabel.SetBinding(Label.TextProperty, new Binding("store"));
			Label arriveLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
             
			};
			arriveLabel.SetBinding(Label.TextProperty, new Binding("image"));

			var grid = new Grid {
				Padding = new Thickness (5, 5 * Device.OnPlatform<int> (0, 0, 1), 5, 5 * Device.OnPlatform<int> (0, 0, 1)),
				RowSpacing= 0,
				BackgroundColor=Color.Transparent,
				VerticalOptions= LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,


				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) },
				},
				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength (3, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
				}
			};
			// Add elements to specific rows and columns
			grid.Children.Add (stationLabel,  0, 0);
			// arriveLabel, bound to image, goes in column 1 and departLabel, bound to store, in
			// column 2.
			grid.Children.Add (arriveLabel,  1, 0);
			grid.Children.Add (departLabel,  2, 0);

			View = grid;
		}


		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// Height is added to rather than assigned, so the result depends on the cell's current
			// Height.
			if (Device.OS == TargetPlatform.iOS) {
				try{
					// A context that is not a Store or a null gadget throws into the empty catch,
					// and Height is left unchanged.
					var store = (Store)BindingContext;
					// With PMulti 1, a gadget of 50 characters exceeds 40 but not 80, so 45 is
					// added.
					if (store.gadget.Length > PMultiChange(120)) {
						this.Height += PMultiChange(75);
					}else
						if (store.gadget.Length > PMultiChange(80)) {
						this.Height += PMultiChange(60);
					}else
							if (store.gadget.Length > PMultiChange(40)) {
						this.Height += PMultiChange(45);
					}else
					{
						this.Height += PMultiChange(30);
					}
				}catch{
				}
			}
		}

		private int PMultiChange(int source)
		{
			// Truncates toward zero, so the thresholds and steps shrink or grow as whole numbers
			// with PMulti.
			return (int)(source * App.PMulti);
		}
	}
}
