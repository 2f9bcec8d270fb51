/*
 * A ContentPage subclass with only an empty constructor and no content.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class Myinapp : ContentPage
    {
        public Myinapp()
        {
        }


    }
}
