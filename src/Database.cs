/*
 * Two read-only wrappers over the SQLite connection that DependencyService hands out for ISQLite.
 * Each class asks for its own connection in its constructor, so ISQLite must be registered before
 * either is created. Rows are mapped to Brand or Gadget by column name.
 */
using System.Collections.Generic;
using SQLite.Net;
using Xamarin.Forms;

namespace Myapp
{
    public class BrandDatabase
    {
        SQLiteConnection database;

        public BrandDatabase()
        {
            database = DependencyService.Get<ISQLite>().GetConnection();
        }

        /// <summary>
        /// One row for each train name.
        /// </summary>
        public IEnumerable<Brand> GetGroupbyBrand()
        {
            // Without an aggregate, SQLite fills the other columns of each group from one
            // arbitrary row, so only brand is reliable here.
            return database.Query<Brand>("SELECT * FROM [Brand] GROUP BY [brand] ORDER BY [brand]");
        }

        /// <summary>
        /// The services of one train.
        /// </summary>
        public IEnumerable<Brand> GetItemsBrand(string brand)
        {
            // The ? placeholder binds brand as a parameter, so names containing quotes need no
            // escaping.
            return database.Query<Brand>("SELECT * FROM [Brand] WHERE [brand] = ? ORDER BY [itemid]", brand);
        }
    }

    public class GadgetDatabase
    {
        SQLiteConnection database;

        public GadgetDatabase()
        {
            database = DependencyService.Get<ISQLite>().GetConnection();
        }

        public IEnumerable<Gadget> GetItemsAll()
        {
            return database.Query<Gadget>("SELECT * FROM [Gadget] ORDER BY [gadget]");
        }
    }
}
