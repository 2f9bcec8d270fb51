/*
 * A ContentPage subclass with an empty constructor; it sets no content or members.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class Myshare : ContentPage
    {
        public Myshare()
        {
        }


    }
}
