/*
 * A bare Xamarin.Forms View subclass that adds nothing beyond an empty constructor.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class Myadmob : View
    {
        public Myadmob()
        {
        }
    }
}
