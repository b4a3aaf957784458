using System.Threading.Tasks;
using GalreLia.Helpers;
using GalreLia.Interfaces;
using GalreLia.Pages;
using Xamarin.Forms;

namespace GalreLia
{
	public class App : Application
	{
		public static bool ShowHeader { get; set; }
		public static double ScreenWidth { get; set; }
		public static IHUD HUD { get; set; }
		public static DAL Database { get; set; }

		public App ()
		{
			HUD = DependencyService.Get<IHUD> ();
			Database = new DAL ();
			// Both tables must exist before any page saves or loads a calculation.
			Task.Run (() => Database.InitializeTableBasic ()).Wait ();
			MainPage = new RootPage ();
		}
	}
}
