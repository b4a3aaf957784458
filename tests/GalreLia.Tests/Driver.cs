using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GalreLia.Host;
using GalreLia.Models;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace GalreLia.Tests
{
	/// <summary>
	/// Drives the app as a user would, through the phone stand-in.
	/// </summary>
	public static class Driver
	{
		/// <summary>
		/// Each call gives a new folder under the temp path, so each start gets an empty database.
		/// </summary>
		public static string NewDataFolder () => Path.Combine (Path.GetTempPath (), "galrelia-tests", Guid.NewGuid ().ToString ("N"));

		public static App Start (string dataFolder = null) => Phone.Start (dataFolder ?? NewDataFolder ());

		public static MasterDetailPage Root => (MasterDetailPage) Phone.App.MainPage;

		public static IEnumerable<Element> Descendants (Element element)
		{
			// Walks depth first, and each parent is yielded before its children.
			foreach (var child in ((IElementController) element).LogicalChildren) {
				yield return child;
				foreach (var descendant in Descendants (child))
					yield return descendant;
			}
		}

		/// <summary>
		/// First throws when no label has exactly this text.
		/// </summary>
		public static Label Label (Element root, string text) =>
			Descendants (root).OfType<Label> ().First (label => label.Text == text);

		public static void Tap (View view)
		{
			// A button raises Clicked; any other view must have exactly one TapGestureRecognizer,
			// or Single throws.
			if (view is Button button)
				((IButtonController) button).SendClicked ();
			else
				view.GestureRecognizers.OfType<TapGestureRecognizer> ().Single ().SendTapped (view);
		}

		public static void TapText (Element root, string text) => Tap (Label (root, text));

		public static void WaitFor (Func<bool> condition, string what)
		{
			// Polls every 10 ms for up to 10 seconds, then throws TimeoutException naming what it
			// waited for.
			var limit = DateTime.UtcNow.AddSeconds (10);
			while (!condition ()) {
				if (DateTime.UtcNow > limit)
					throw new TimeoutException ("Still waiting for " + what);
				Thread.Sleep (10);
			}
		}

		public static T Visible<T> () where T : Page
		{
			WaitFor (() => Phone.VisiblePage is T, typeof (T).Name + " to show");
			return (T) Phone.VisiblePage;
		}

		public static void WaitForAlert (string message) =>
			WaitFor (() => Phone.Alerts.Any (alert => alert.Message == message), "the alert " + message);

		public static void ChooseMenu (string title)
		{
			var menu = Descendants (Root.Master).OfType<ListView> ().Single ();
			// Setting SelectedItem raises ItemSelected, which RootPage handles by navigating.
			// Single throws if the title is missing or appears twice.
			menu.SelectedItem = menu.ItemsSource.Cast<PRMenuItem> ().Single (item => item.Title == title);
		}

		public static void Pick (Page page, string picker, string item)
		{
			var view = page.FindByName<Picker> (picker);
			// An item not in the list gives -1, which leaves the picker with no selection.
			view.SelectedIndex = view.Items.IndexOf (item);
		}

		public static void Type (Page page, string entry, string text) => page.FindByName<Entry> (entry).Text = text;
	}
}
