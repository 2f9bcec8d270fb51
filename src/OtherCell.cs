/*
 * Builds one list row for an Other item: a square image bound to "image" in the left column and
 * bold white text bound to "gadget" in the wider right column. On iOS, each time the row's binding
 * context changes, the row height is chosen from the length of the gadget text, with both the
 * length thresholds and the heights scaled by App.PMulti. Myother uses this class as its list
 * template.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class OtherCell : ViewCell
    {
        public OtherCell()
        {

            var brandLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FSmall, App.FSmall, App.FMedium),
                FontAttributes = FontAttributes.Bold,
            };
            // The path "gadget" is the same Other member whose length drives the iOS row height
            // below.
            brandLabel.SetBinding(Label.TextProperty, "gadget");

            var image1 = new Image { WidthRequest = App.MenuW1, HeightRequest = App.MenuW1 };
            image1.SetBinding(Image.SourceProperty, "image");

            // Device.OnPlatform takes the iOS, Android and WinPhone values in that order, so only
            // the third platform gets 5 units of vertical padding.
            var grid = new Grid
            {
                Padding = new Thickness(5, Device.OnPlatform(0, 0, 5), 5, Device.OnPlatform(0, 0, 5)),
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star),
                    },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        // The 1:4 star widths give the image a fifth of the row, so a 300-unit row
                        // splits into 60 and 240.
                        Width = new GridLength(1, GridUnitType.Star),
                    },
                    new ColumnDefinition
                    {
                        Width = new GridLength(4, GridUnitType.Star),
                    },
                },
            };
            // The image is wrapped in a padded StackLayout so it gets a 5-unit margin inside its
            // grid cell.
            var cellLayout = new StackLayout { Padding = new Thickness(5, 5, 5, 5) };

            cellLayout.Children.Add(image1);
            grid.Children.Add(cellLayout, 0, 0);
            grid.Children.Add(brandLabel, 1, 0);

            View = grid;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only iOS sizes rows per cell here; on Android, Myother sets one fixed RowHeight for
            // the whole list.
            if (Device.OS == TargetPlatform.iOS)
            {
                // If the context is not an Other or gadget is null, the exception is caught and
                // Height stays as it was.
                try
                {
                    Other other = (Other)BindingContext;
                    // The checks use strict greater-than and go from the largest threshold down.
                    // With PMulti at 1, a 95-character gadget gets height 120, a 45-character one
                    // gets 80, and exactly 30 characters gets 60.
                    if (other.gadget.Length > PMultiChange(90))
                    {
                        Height = PMultiChange(120);
                    }
                    else if (other.gadget.Length > PMultiChange(60))
                    {
                        Height = PMultiChange(100);
                    }
                    else if (other.gadget.Length > PMultiChange(30))
                    {
                        Height = PMultiChange(80);
                    }
                    else
                    {
                        Height = PMultiChange(60);
                    }
                }
                catch
                {
                }

            }

        }

        private int PMultiChange(int source)
        {
            // The cast truncates toward zero, so with PMulti 1.25 a value of 70 becomes 87.5 and
            // then 87.
            return (int)(source * App.PMulti);
        }




    }
}
