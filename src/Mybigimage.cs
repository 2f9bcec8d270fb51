/*
 * An Image subclass adding a bindable ImageUrl string property.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class Mybigimage : Image
    {
        public Mybigimage()
        {
        }
        public string ImageUrl
        {
            get { return (string)GetValue(ImageUrlProperty); }
            set { SetValue(ImageUrlProperty, value); }
        }
        /// <summary>
        /// Defaults to an empty string and binds one way, from source to view.
        /// </summary>
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create<Mybigimage, string>(p => p.ImageUrl, string.Empty, BindingMode.OneWay, null);

    }
}
