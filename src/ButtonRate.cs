/*
 * A Xamarin.Forms Button subclass that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class ButtonRate : Button
    {
        public ButtonRate()
        {
        }


    }
}
