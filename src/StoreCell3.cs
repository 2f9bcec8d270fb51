using System.Net.Http;
using Xamarin.Forms;

namespace Myapp
{
	/// <summary>
	/// Timetable row with three proportional columns (3:1:1) matching the page's header grid:
	/// gadget, then image, then store.
	/// </summary>
	public class StoreCell3 : ViewCell
	{
		public StoreCell3()
		{
			Label labelbrand = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("2196F3"),
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold
			};
			labelbrand.SetBinding(Label.TextProperty, new Binding("gadget"));
			Label labelcustome2 = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
               
			};
			labelcustome2.SetBinding(Label.TextProperty, new Binding("store"));
			Label labelcustome3 = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int> (App.FPico, App.FPico, App.FNano),
             
			};
			labelcustome3.SetBinding(Label.TextProperty, new Binding("image"));

			var Grid = new Grid {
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
			Grid.Children.Add (labelbrand,  0, 0);
			Grid.Children.Add (labelcustome3,  1, 0);
			Grid.Children.Add (labelcustome2,  2, 0);

			View = Grid;
		}


		/// <summary>
		/// On iOS the height is increased, not set, from the gadget text length; with PMulti at 1,
		/// a 50-character gadget passes 40 and adds 45.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (Device.OS == TargetPlatform.iOS) {
				// A context that is not a Store or a null gadget throws here and is ignored,
				// leaving the height as it was.
				try{
					var brand = ((Store)BindingContext);
					if (brand.gadget.Length > PMultiChange(120)) {
						this.Height += PMultiChange(75);
					}else
						if (brand.gadget.Length > PMultiChange(80)) {
						this.Height += PMultiChange(60);
					}else
							if (brand.gadget.Length > PMultiChange(40)) {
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
			return (int)(source * App.PMulti);
		}
	}
}
