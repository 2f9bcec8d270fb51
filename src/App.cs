/*
 * Builds the app's only window: it opens both local databases, then a tab bar of nine tabs, each a
 * NavigationPage rooted at one page. The databases are created first because one tab's page is
 * bound to a row read from them. The static fields are shared, mutable values that pages read.
 */
using System.Linq;
using Xamarin.Forms;

namespace Myapp
{
	/// <summary>
	/// The start that the platform project creates; the platform may scale the sizes before it does.
	/// </summary>
	public class App : Application
	{
		public static int FPico = 12, FNano = 14, FMicro = 16, FSmall = 18, FMedium = 20, FLarge = 24;
		public static double PMulti = 1;
		public static int WebviewW = 320, WebviewH = 240, WebviewH1 = 400, MenuW1 = 48;
		public static string DeviceBrand = string.Empty;
		public static BrandDatabase BrandDatabase;
		public static GadgetDatabase GadgetDatabase;

		public App()
		{
			// Both databases must exist before line order reaches the DetailInfo tab, which reads
			// GadgetDatabase while the tabs are built.
			BrandDatabase = new BrandDatabase();
			GadgetDatabase = new GadgetDatabase();

			var tabs = new TabbedPage { Title = Myconstants.appname };
			tabs.Children.Add(new NavigationPage(new ListBrand()) { Title = Myconstants.menu1 });
			tabs.Children.Add(new NavigationPage(new Mytravel()) { Title = Myconstants.menu5 });
			tabs.Children.Add(new NavigationPage(new Myprice()) { Title = "Harga" });
			// ListSearch starts with an empty Store as its query, with every field null.
			tabs.Children.Add(new NavigationPage(new ListSearch() { BindingContext = new Store() }) { Title = Myconstants.title_listsearch });
			// First() throws when the Gadget table has no rows, so App cannot start on an empty
			// database; the tab shows the station that sorts first by name.
			tabs.Children.Add(new NavigationPage(new DetailInfo() { BindingContext = GadgetDatabase.GetItemsAll().First() }) { Title = Myconstants.menu2 });
			tabs.Children.Add(new NavigationPage(new Mymenu()) { Title = Myconstants.title_mymenu });
			tabs.Children.Add(new NavigationPage(new Mymenu2()) { Title = Myconstants.title_mymenu2 });
			tabs.Children.Add(new NavigationPage(new Myabout()) { Title = Myconstants.menu3 });
			tabs.Children.Add(new NavigationPage(new Myother()) { Title = Myconstants.menu4 });
			MainPage = tabs;
		}
	}
}
