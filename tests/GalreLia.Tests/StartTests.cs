/*
 * Checks the app's start-up shell. The master menu must have its title and four items in order,
 * and the calculator must be the first detail page inside a CustomNavigationPage. Choosing each
 * menu item must show its page and close the menu. The contact entries must hand their URIs to the
 * platform in the order they were tapped.
 */
using System.Linq;
using GalreLia.ExtendedViews;
using GalreLia.Host;
using GalreLia.Models;
using GalreLia.Pages;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheOptionsMenuOverTheCalculator ()
		{
			Driver.Start ();

			// Single also asserts that the master holds exactly one CustomListView.
			var menu = Driver.Descendants (Driver.Root.Master).OfType<CustomListView> ().Single ();
			Assert.Equal ("OPCIONES", Driver.Root.Master.Title);
			Assert.Equal (new [] { "Calculadora", "Mis Cálculos", "Contacto", "Ayuda" },
				menu.ItemsSource.Cast<PRMenuItem> ().Select (item => item.Title));
			var calculator = Driver.Visible<PRMenu> ();
			Assert.Equal ("Calculadora de Materiales", calculator.Title);
			Assert.IsType<CustomNavigationPage> (Driver.Root.Detail);
		}

		[Fact]
		public void EachMenuItemOpensItsPage ()
		{
			Driver.Start ();

			// The menu is opened first so that the assertion after the choice shows that choosing
			// an item hides it.
			Driver.Root.IsPresented = true;
			Driver.ChooseMenu ("Mis Cálculos");
			Driver.Visible<MyCalculations> ();
			Assert.False (Driver.Root.IsPresented);

			Driver.ChooseMenu ("Contacto");
			Driver.Visible<Contacto> ();

			Driver.ChooseMenu ("Ayuda");
			var help = Driver.Visible<help> ();
			Assert.Contains (Driver.Descendants (help).OfType<Label> (), label => label.Text.Contains ("Calcular"));

			Driver.ChooseMenu ("Calculadora");
			Driver.Visible<PRMenu> ();
		}

		[Fact]
		public void ContactoOpensItsAddressesThroughTheDevice ()
		{
			Driver.Start ();
			Driver.ChooseMenu ("Contacto");
			var contacto = Driver.Visible<Contacto> ();

			// The tap order matters, because the opened URIs are compared in sequence.
			foreach (var entry in new [] { "Página web", "Twitter", "Facebook", "YouTube" })
				Driver.TapText (contacto, entry);

			// OriginalString compares the exact text handed to the platform rather than a
			// normalised URI.
			Assert.Equal (new [] {
				"http://galrelia.example",
				"twitter://user?user_id=100000001",
				"https://www.facebook.com/GalreLiaMX",
				"vnd.youtube://user/galreliamx"
			}, Phone.Platform.OpenedUris.Select (uri => uri.OriginalString));
		}
	}
}
