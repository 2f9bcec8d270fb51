/*
 * Declares a single call that hands out a SQLite.Net SQLiteConnection.
 */
using SQLite.Net;

namespace Myapp
{
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }
}
