/*
 * Defines a list row that stacks three bold labels bound to the brand, link and custom4 properties
 * of its item. On iOS only, the row height is recomputed each time an item is bound, from the
 * lengths of brand and custom4. PMultiChange scales both the length thresholds and the heights by
 * App.PMulti, so the same text can land in a different band at another scale.
 */
using Xamarin.Forms;

namespace Myapp
{
	public class BrandCell : ViewCell
	{
		public BrandCell()
		{
			//instantiate each of our views
			var brand = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("2196F3"),
				FontSize = Device.OnPlatform<int>(App.FNano, App.FNano, App.FMicro)
,
				FontAttributes = FontAttributes.Bold
			};
			// Binding paths are matched by name, so they must match the item's property names
			// exactly, in lower case.
			brand.SetBinding(Label.TextProperty, "brand");

			var link = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.FromHex("FFEB3B"),
				FontSize = Device.OnPlatform<int>(App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold
			};
			link.SetBinding(Label.TextProperty, "link");

			var custom4 = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				TextColor = Color.White,
				FontSize = Device.OnPlatform<int>(App.FPico, App.FPico, App.FNano),
				FontAttributes = FontAttributes.Bold
			};
			custom4.SetBinding(Label.TextProperty, "custom4"); 

			//view hierarchy
			var cell = new StackLayout
			{
				Padding = new Thickness(5, 5, 5, 5),
				Children = {
					brand,
					link,
					custom4
				}
			};
			View = cell;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// Other platforms skip this. A non-Brand context or a null brand or custom4 throws,
			// and the empty catch swallows it, leaving Height as it was.
			if (Device.OS == TargetPlatform.iOS) {
				
			try{
					var brand = (Brand)BindingContext;
					if (brand.brand.Length > PMultiChange (90))
					{
						Height = PMultiChange (100);
					}
					else if (brand.brand.Length > PMultiChange (60))
					{
						Height = PMultiChange (80);
					}
					else if (brand.brand.Length > PMultiChange (30))
					{
						Height = PMultiChange (60);
					}
					else
					{
						Height = PMultiChange (40);
					}

					// custom4 adds a second step on top of the brand band. E.g. with PMulti 1,
					// brand length 50 gives 60 and custom4 length 10 adds 30, for 90. With PMulti
					// 2, 50 does not pass the scaled threshold 60, so it gives 80 plus 60, for
					// 140.
					if (brand.custom4.Length > PMultiChange (100))
					{
						Height += PMultiChange (90);
					}
					else if (brand.custom4.Length > PMultiChange (70))
					{
						Height += PMultiChange (70);
					}
					else if (brand.custom4.Length > PMultiChange (40))
					{
						Height += PMultiChange (50);
					}
					else
					{
						Height += PMultiChange (30);
					}
			}catch{}
			}
		}

		int PMultiChange(int source)
		{
			// Truncates toward zero after scaling, e.g. 45 with PMulti 1.5 gives 67.
			return (int)(source * App.PMulti);
		}
	}
}
