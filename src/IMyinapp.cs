/*
 * Declares two parameterless calls with no results, BuyMe and RestoreMe.
 */
namespace Myapp
{
    public interface IMyinapp
    {
        void BuyMe();
        void RestoreMe();

    }
}
