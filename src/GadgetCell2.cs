/*
 * Defines a list cell that shows one bold white label bound to the item's gadget text inside a
 * padded stack. On iOS, each time the binding context changes, the cell adds to its Height a step
 * picked from the text length, with thresholds and steps scaled by App.PMulti.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class GadgetCell2 : ViewCell
    {
        public GadgetCell2()
        {

            var gadgetLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.White,
                FontSize = Device.OnPlatform(App.FMicro,App.FMicro,App.FSmall),
                FontAttributes = FontAttributes.Bold
            };
            gadgetLabel.SetBinding(Label.TextProperty, "gadget");
          
    
            var cellLayout = new StackLayout
            {
                Padding = new Thickness(5, 5, 5, 5),

                Children =
                {
                    gadgetLabel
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
                    var myItem = (Gadget)BindingContext;
                    // Tiers are tested longest first, so the first match wins. With PMulti 1, a
                    // 100-character gadget fails >120, passes >80 and adds 60. The step is added
                    // to the current Height rather than assigned.
                    if(myItem.gadget.Length>PMultiChange(120))
                    { base.Height = base.Height + PMultiChange(75); }
                    else if (myItem.gadget.Length > PMultiChange(80))
                    { base.Height = base.Height + PMultiChange(60); }
                    else if (myItem.gadget.Length > PMultiChange(40))
                    { base.Height = base.Height + PMultiChange(45); }
                    else { base.Height = base.Height + PMultiChange(30); }
                }
                catch { }
            }
           
        }

        private int PMultiChange(int source)
        {
            return (int)(source * App.PMulti);
        }

    }
}
