using SQLite.Net.Attributes;

namespace Myapp
{
    /// <summary>
    /// One train service in the local database: brand is the train name, link its class, image1 its number,
    /// image2 and image3 the departure and arrival stations, image4 and image5 their times.
    /// </summary>
    public class Brand
    {
        [PrimaryKey, AutoIncrement]
        public int itemid { get; set; }
        public string brand { get; set; }
        public string link { get; set; }
        public string custom1 { get; set; }
        public string custom2 { get; set; }
        public string custom4 { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
        public string image4 { get; set; }
        public string image5 { get; set; }
    }

    /// <summary>
    /// One station in the local database, with an HTML description.
    /// </summary>
    public class Gadget
    {
        [PrimaryKey, AutoIncrement]
        public int itemid { get; set; }
        public string gadget { get; set; }
        public string description { get; set; }
    }

    /// <summary>
    /// One row of a server reply; also carries a page's query (stations, or a fare range in image1/image2).
    /// </summary>
    public class Store
    {
        public Store()
        {
        }

        public Store(int min, int max)
        {
            image1 = min.ToString();
            image2 = max.ToString();
        }

        public string gadget { get; set; }
        public string store { get; set; }
        public string image { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
        public string image4 { get; set; }
        public string image5 { get; set; }
        public string brand { get; set; }
        public string custom1 { get; set; }
        public string custom3 { get; set; }
    }

    public class StoreObject
    {
        public StoreValue value { get; set; }
    }

    public class StoreValue
    {
        public Store[] items { get; set; }
    }
}
