/*
 * Builds a list cell with a blue title bound to custom1 above two horizontal rows: one pairs
 * image2 with image4, the other image3 with image5. On iOS, when the binding context changes, the
 * cell computes its own Height from the lengths of custom1 and custom4. All thresholds and heights
 * are scaled by App.PMulti through PMultiChange. Other platforms keep the row height the list
 * supplies.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class StoreCell4 : ViewCell
    {
        public StoreCell4()
        {
            var titleLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("2196F3"),
                FontSize = Device.OnPlatform(App.FNano,App.FNano,App.FMicro),
                FontAttributes = FontAttributes.Bold
            };
            titleLabel.SetBinding(Label.TextProperty, "custom1");

            var departLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            departLabel.SetBinding(Label.TextProperty, "image2");
            var arriveLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            arriveLabel.SetBinding(Label.TextProperty, "image3");
            var departTimeLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("8BC34A"),
                FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            departTimeLabel.SetBinding(Label.TextProperty, "image4");

            var arriveTimeLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromHex("8BC34A"),
                FontSize = Device.OnPlatform(App.FPico,App.FPico,App.FNano),
                FontAttributes = FontAttributes.Bold
            };
            arriveTimeLabel.SetBinding(Label.TextProperty, "image5");

    
            // Horizontal rows keep each label beside its time value. Zero padding here leaves the
            // spacing to the outer 5-unit padding of cellLayout.
            var departLayout = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                Orientation = StackOrientation.Horizontal,

                Children =
                {
                   
                    departLabel,departTimeLabel
                   



                }
            };
            var arriveLayout = new StackLayout
            {
                Padding = new Thickness(0, 0, 0, 0),
                Orientation = StackOrientation.Horizontal,

                Children =
                {
                  
                    arriveLabel,arriveTimeLabel

                }
            };
            var cellLayout = new StackLayout
            {
                Padding = new Thickness(5, 5, 5, 5),

                Children =
                {
                    titleLabel,
                    departLayout,arriveLayout

                }
            };

        

            View = cellLayout;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Device.OS == TargetPlatform.iOS)
            {
                try
                {
                    // The context is cast to Brand. If the cast fails or custom1 is null, the
                    // catch leaves Height as it was. If only custom4 is null, the first step stays
                    // applied.
                    var myItem = (Brand)BindingContext;
                    // The first chain sets a base height from custom1, checking the longest tier
                    // first. With PMulti 1, lengths over 90 give 100, over 60 give 80, over 30
                    // give 60, and anything else gives 40.
                    if (myItem.custom1.Length > PMultiChange(90))
                    { base.Height = PMultiChange(100); }
                    else if (myItem.custom1.Length > PMultiChange(60))
                    { base.Height = PMultiChange(80); }
                    else if (myItem.custom1.Length > PMultiChange(30))
                    { base.Height = PMultiChange(60); }
                    else
                    { base.Height = PMultiChange(40); }

                    // The second chain adds to that base from custom4. With PMulti 1, a
                    // 50-character custom1 gives 60, and an 80-character custom4 passes >70 and
                    // adds 70, so Height is 130.
                    if (myItem.custom4.Length > PMultiChange(100))
                    { base.Height = base.Height + PMultiChange(90); }
                    else if (myItem.custom4.Length > PMultiChange(70))
                    { base.Height = base.Height + PMultiChange(70); }
                    else if (myItem.custom4.Length > PMultiChange(40))
                    { base.Height = base.Height + PMultiChange(50); }
                    else { base.Height = base.Height + PMultiChange(30); }
                }
                catch { }
            }
           
        }

        /// <summary>
        /// Scales by App.PMulti and truncates toward zero through the int cast, so a multiplier of
        /// 1.5 turns 75 into 112, not 113.
        /// </summary>
        private int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }

    }
}
