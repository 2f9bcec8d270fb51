/*
 * The list pages resolve this through DependencyService: they call Show on construction, and
 * ListStore4 calls ShowMe when the page disappears.
 */
namespace Myapp
{
    public interface IMyadmobinter
    {
         void Show();
        void ShowMe();
    }
}
