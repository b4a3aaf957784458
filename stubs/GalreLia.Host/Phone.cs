// Stand-in for the phone that runs GalreLia: it sets up the platform (PhonePlatform), registers
// what the app's Android project registers (its SQLite file and its HUD), answers alerts, and
// plays the renderer's part in navigation: the page that becomes visible gets Appearing, the one
// it hides gets Disappearing. A device is not rebuilt; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalreLia.Helpers;
using GalreLia.Interfaces;
using SQLite;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalreLia.Host
{
	public static class Phone
	{
		static readonly HashSet<Page> hooked = new HashSet<Page> ();

		public static PhonePlatform Platform { get; private set; }
		public static Hud Hud { get; private set; }
		public static App App { get; private set; }

		/// <summary>
		/// The page the user sees now.
		/// </summary>
		public static Page VisiblePage { get; private set; }

		/// <summary>
		/// Each alert shown: its title and message.
		/// </summary>
		public static List<(string Title, string Message)> Alerts { get; } = new List<(string, string)> ();

		/// <summary>
		/// The answer given to the next alerts: true taps the accept button.
		/// </summary>
		public static bool AlertAnswer { get; set; } = true;

		/// <summary>
		/// Starts the app as the phone would, its database in dataFolder.
		/// </summary>
		public static App Start (string dataFolder)
		{
			Directory.CreateDirectory (dataFolder);
			Platform = new PhonePlatform ();
			Hud = new Hud ();
			Device.PlatformServices = Platform;
			Device.Info = new PhoneInfo ();
			DependencyService.Register<ISystemResourcesProvider, PhoneResources> ();
			DependencyService.RegisterSingleton<ISQLite> (new SQLiteFile (Path.Combine (dataFolder, "GalreLia.db3")));
			DependencyService.RegisterSingleton<IHUD> (Hud);
			GalreLia.App.ScreenWidth = 360;

			Alerts.Clear ();
			AlertAnswer = true;
			hooked.Clear ();
			VisiblePage = null;
			MessagingCenter.Unsubscribe<Page, AlertArguments> (typeof (Phone), Page.AlertSignalName);
			MessagingCenter.Subscribe<Page, AlertArguments> (typeof (Phone), Page.AlertSignalName, (page, alert) => {
				Alerts.Add ((alert.Title, alert.Message));
				Console.WriteLine ("[alert] " + alert.Title + ": " + alert.Message);
				alert.SetResult (AlertAnswer);
			});

			App = new App ();
			App.PropertyChanged += (sender, e) => ShowVisiblePage ();
			App.ModalPushed += (sender, e) => ShowVisiblePage ();
			App.ModalPopped += (sender, e) => ShowVisiblePage ();
			ShowVisiblePage ();
			return App;
		}

		static void ShowVisiblePage ()
		{
			var page = App.MainPage?.Navigation.ModalStack.LastOrDefault () ?? App.MainPage;
			while (page is MasterDetailPage || page is NavigationPage) {
				// A container's change of page (a new detail, a push or a pop) changes what is seen.
				if (hooked.Add (page))
					page.PropertyChanged += (sender, e) => ShowVisiblePage ();
				page = page is MasterDetailPage root ? root.Detail : ((NavigationPage) page).CurrentPage;
			}
			if (page == VisiblePage)
				return;
			var hidden = VisiblePage;
			VisiblePage = page;
			hidden?.SendDisappearing ();
			if (page != null) {
				page.IsPlatformEnabled = true;
				page.SendAppearing ();
			}
		}
	}

	/// <summary>
	/// The app's database: a SQLite file in the data folder.
	/// </summary>
	public class SQLiteFile : ISQLite
	{
		readonly SQLiteAsyncConnection connection;

		public SQLiteFile (string path)
		{
			connection = new SQLiteAsyncConnection (path);
		}

		public SQLiteAsyncConnection GetConnection () => connection;
	}

	/// <summary>
	/// Keeps and prints what the app shows on the HUD.
	/// </summary>
	public class Hud : IHUD
	{
		public List<string> Messages { get; } = new List<string> ();

		public void Show (string message, MaskType maskType) => Add ("progress: " + message);

		public void Dismiss () => Add ("dismissed");

		public void ShowToast (string message, bool showToastCentered, int timeoutMs) => Add ("toast: " + message);

		void Add (string message)
		{
			lock (Messages)
				Messages.Add (message);
			Console.WriteLine ("[hud] " + message);
		}
	}
}
