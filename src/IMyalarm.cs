/*
 * Declares a single call that takes a title and an integer stamp.
 */
namespace Myapp
{
    public interface IMyalarm
    {
        void SaveAlarm(string title, int stamp);
    }
}
