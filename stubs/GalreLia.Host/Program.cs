// The start command of the phone stand-in: starts GalreLia and prints what its first screen shows.
using System;
using System.IO;
using System.Linq;
using GalreLia.Models;
using Xamarin.Forms;

namespace GalreLia.Host
{
	public static class Program
	{
		public static void Main (string[] args)
		{
			var dataFolder = args.Length > 0 ? args [0] : Path.Combine (AppContext.BaseDirectory, "data");
			var app = Phone.Start (dataFolder);
			var root = (MasterDetailPage) app.MainPage;
			var menu = ((StackLayout) ((ContentPage) root.Master).Content).Children.OfType<ListView> ().Single ();

			Console.WriteLine (root.Master.Title);
			foreach (PRMenuItem item in menu.ItemsSource)
				Console.WriteLine ("  " + item.Title);
			Console.WriteLine (Phone.VisiblePage.Title);
		}
	}
}
