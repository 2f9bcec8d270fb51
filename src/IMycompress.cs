/*
 * Declares two calls, Extract and ExtractShow, each taking a file name.
 */
namespace Myapp
{
    public interface IMycompress
    {
        void Extract(string filename);
        void ExtractShow(string filename);

    }
}
