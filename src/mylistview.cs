/*
 * A ListView subclass with an empty constructor and no added members or behavior.
 */
using Xamarin.Forms;

namespace Myapp
{
    public class Mylistview : ListView
    {
        public Mylistview()
        {
        }


    }
}
