using Xamarin.Forms;

namespace Myapp
{
    /// <summary>
    /// Hands page views on to the platform's analytics service.
    /// </summary>
    public static class GASConnect
    {
        public static void Track_App_Page(string PageNameToTrack)
        {
            DependencyService.Get<IGAService>().Track_App_Page(PageNameToTrack);
        }
    }
}
