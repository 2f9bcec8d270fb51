/*
 * Declares download calls that take a URL string, with one overload that also takes a Message,
 * which is an empty class.
 */
using Xamarin.Forms;

namespace Myapp
{
    public interface IMydownload
    {
        void DownloadMe(string urlfile);
        void DownloadNow(string urlfile);
        void DownloadNow(string urlfile, Message message);
    }

    public class Message
    {
    }
}
