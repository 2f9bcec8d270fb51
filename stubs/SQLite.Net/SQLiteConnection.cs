// Stand-in for SQLite.Net-PCL (namespaces SQLite.Net and SQLite.Net.Attributes), which no registry here serves:
// its connection and its PrimaryKey/AutoIncrement attributes hand on to the served sqlite-net-pcl.
namespace SQLite.Net
{
    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath) : base(databasePath)
        {
        }
    }
}

namespace SQLite.Net.Attributes
{
    public class PrimaryKeyAttribute : global::SQLite.PrimaryKeyAttribute
    {
    }

    public class AutoIncrementAttribute : global::SQLite.AutoIncrementAttribute
    {
    }
}
