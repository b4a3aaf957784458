/*
 * Helpers that act on the calculator's pages only through Driver, as a user would. Open starts the
 * app and taps a menu entry. The Fill methods choose picker items by their text and type into
 * entries. Calculate taps the button and returns the result page. AssertShows computes the
 * expected products with BCCalculator itself and requires the page's rows to match them in order,
 * so the tests check the page against the calculator rather than against fixed numbers.
 */
using System.Linq;
using GalreLia.Api.Business;
using GalreLia.Host;
using GalreLia.Pages;
using GalreLia.Shared.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	/// <summary>
	/// Opens and fills the calculator's forms as a user would.
	/// </summary>
	public static class Forms
	{
		/// <summary>
		/// Starts the app and taps the calculator menu's entry; for "Muros Interiores" the alert's
		/// answer chooses the form.
		/// </summary>
		public static T Open<T> (string entry, bool answer = true, string dataFolder = null) where T : Page
		{
			// Passing dataFolder through lets a later Start reopen the same stored calculations.
			Driver.Start (dataFolder);
			// The answer is set before the tap, because the "Muros Interiores" question appears
			// during that tap.
			Phone.AlertAnswer = answer;
			Driver.TapText (Driver.Visible<PRMenu> (), entry);
			return Driver.Visible<T> ();
		}

		/// <summary>
		/// panel2 lets a test choose a second panel that gets rejected. With the default "Regular",
		/// these picks match Entries.For (1).
		/// </summary>
		public static void FillMuroInterior (Page form, string panel2 = "Regular")
		{
			Driver.Pick (form, "cantCapas", "1");
			Driver.Pick (form, "tipoPanel1", "Regular");
			Driver.Pick (form, "cantCapas2", "1");
			Driver.Pick (form, "tipoPanel2", panel2);
			Driver.Pick (form, "cantBast", "1");
			Driver.Pick (form, "finishLevel", "0");
			Driver.Type (form, "height", "2.4");
			Driver.Type (form, "longitude", "3");
			Driver.Type (form, "aristas", "0");
			Driver.Type (form, "puertas", "0");
			Driver.Type (form, "ventanas", "0");
			Driver.Pick (form, "solidBlocks", "Si");
			Driver.Pick (form, "blockSeparation", "1/2");
		}

		public static void FillPlafonRect (Page form, string width)
		{
			// This picker text differs from the PLRDimPlaf value in Entries.For (3), so the
			// comparison holds only if the form maps one to the other.
			Driver.Pick (form, "dimPlafon", ".61 x 1.22");
			Driver.Pick (form, "tipoPlafon", "Acústicos");
			Driver.Pick (form, "modPlafon", "Dune");
			Driver.Type (form, "longitude", "4");
			Driver.Type (form, "width", width);
			Driver.Type (form, "luminarias", "0");
		}

		/// <summary>
		/// ADPanel is always calculated right after it is filled, so this returns the result page.
		/// </summary>
		public static PLRResult FillADPanel (ADPanel form)
		{
			Driver.Type (form, "height", "2.4");
			Driver.Type (form, "longitude", "3");
			Driver.Pick (form, "adPresentacion", "Bulto");
			Driver.Tap (form.FindByName<Button> ("btnCalculate"));
			return Driver.Visible<PLRResult> ();
		}

		/// <summary>
		/// windows and side are passed as text so that callers can supply values that fail to parse
		/// or get refused.
		/// </summary>
		public static void FillMuroFachada (Page form, string windows, string side)
		{
			Driver.Pick (form, "tipEstFach", "Muro Tapón");
			Driver.Pick (form, "sistFach", "DEFS");
			Driver.Type (form, "heightF", "6");
			Driver.Type (form, "longitudF", "10");
			Driver.Type (form, "heightPisosF", "3");
			Driver.Pick (form, "postMedEntFach", "Si");
			Driver.Pick (form, "cuantificarCF", "Si");
			Driver.Type (form, "windows", windows);
			Driver.Pick (form, "dimensionIzq", side);
			Driver.Pick (form, "dimensionDer", side);
		}

		/// <summary>
		/// The result page shows, row by row, the products that BCCalculator gives for the entry.
		/// </summary>
		public static void AssertShows (PLRResult result, CalculationEntry expected)
		{
			// The expected products come from running the app's calculator on the expected entry.
			// NotEmpty stops two empty lists from matching.
			var products = BCCalculator.Calculate (expected).Products;
			var rows = result.FindByName<StackLayout> ("tableResult").Children;
			Assert.NotEmpty (products);
			Assert.Equal (products.Count, rows.Count);
			for (int i = 0; i < products.Count; i++) {
				var labels = Driver.Descendants (rows [i]).OfType<Label> ().Select (label => label.Text);
				// Each row must show exactly two labels: the name, then the quantity formatted N0
				// in the current culture followed by a space and the unit. For example, 1234 shows
				// as "1,234" under en-US.
				Assert.Equal (new [] { products [i].Name, string.Format ("{0:N0}", products [i].Quantity) + " " + products [i].Unit }, labels);
			}
		}

		public static PLRResult Calculate (Page form)
		{
			Driver.Tap (form.FindByName<Button> ("btnCalculate"));
			return Driver.Visible<PLRResult> ();
		}

		/// <summary>
		/// Goes from the menu straight to an ADPanel result. dataFolder is passed on for the
		/// saved-calculation tests.
		/// </summary>
		public static PLRResult ADPanelResult (string dataFolder = null) =>
			FillADPanel (Open<ADPanel> ("Muros Interiores", true, dataFolder));
	}
}
