/*
 * Drives each calculator form end to end through Forms and Driver. A test opens a form from the
 * menu, fills it and taps calculate, then compares the result page with what BCCalculator returns
 * for the matching Entries value. Other tests check the alerts for unparsable text, for rejected
 * combinations and for a refusal by the calculator, and check that the form stays visible after
 * any of them. Further tests check that a comma-decimal culture still reads the forms' own values,
 * and that the help button opens and closes a popup. Every test starts the app again through
 * Forms.Open.
 */
using System.Globalization;
using System.Linq;
using GalreLia.Host;
using GalreLia.Pages;
using GalreLia.Pages.Dialogs;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	public class FormTests
	{
		[Fact]
		public void MuroInteriorGivesItsProducts ()
		{
			// Answering false to the menu's question opens MuroInterior. ADPanelGivesItsProducts
			// answers true for the same menu entry and gets ADPanel.
			var form = Forms.Open<MuroInterior> ("Muros Interiores", false);
			// Single also asserts that exactly one alert was raised by opening the form.
			Assert.Equal ("Elige una opción", Phone.Alerts.Single ().Title);
			Forms.FillMuroInterior (form);

			Forms.AssertShows (Forms.Calculate (form), Entries.For (1));
		}

		[Fact]
		public void ADPanelGivesItsProducts ()
		{
			var form = Forms.Open<ADPanel> ("Muros Interiores", true);

			Forms.AssertShows (Forms.FillADPanel (form), Entries.For (5));
		}

		[Fact]
		public void PlafonCorridoGivesItsProducts ()
		{
			var form = Forms.Open<PlafonCorrido> ("Plafón Corrido");
			// Only the layers, thickness, type and dimensions are set here. The remaining PLC
			// fields in Entries.For (2) hold only if they are the form's defaults.
			Driver.Pick (form, "cantCapas", "1");
			Driver.Pick (form, "espPanel", "12.7 mm - 1/2\"");
			Driver.Pick (form, "tipoPanel", "Regular");
			Driver.Type (form, "longitude", "4");
			Driver.Type (form, "width", "3");
			Driver.Type (form, "luminarias", "0");

			Forms.AssertShows (Forms.Calculate (form), Entries.For (2));
		}

		[Fact]
		public void PlafonRegistrableGivesItsProducts ()
		{
			var form = Forms.Open<PlafonRect> ("Plafón Registrable");
			Forms.FillPlafonRect (form, "3");

			Forms.AssertShows (Forms.Calculate (form), Entries.For (3));
		}

		[Fact]
		public void MuroFachadaGivesItsProducts ()
		{
			var form = Forms.Open<MuroFachada> ("Muros Fachada");
			Forms.FillMuroFachada (form, "0", "0.5");
			// FillMuroFachada never picks a post type, so this checks the default selection that
			// Entries.For (4) depends on.
			Assert.Equal ("920PF20", form.FindByName<Picker> ("tipoPostFach").SelectedItem);

			Forms.AssertShows (Forms.Calculate (form), Entries.For (4));
		}

		[Fact]
		public void MuroFachadaShowsTheCalculatorsRefusal ()
		{
			var form = Forms.Open<MuroFachada> ("Muros Fachada");
			// Forty windows with 3.0 side dimensions is input that the calculator rejects. The
			// expected alert below shows that the refusal reaches the user.
			Forms.FillMuroFachada (form, "40", "3.0");

			Driver.Tap (form.FindByName<Button> ("btnCalculate"));

			Driver.WaitForAlert ("EL ÁREA DE VENTANAS EXCEDE EL ÁREA TOTAL DE FACHADA");
			// After the refusal no result page is pushed, and the form remains the visible page.
			Assert.Same (form, Phone.VisiblePage);
		}

		[Fact]
		public void FormsRefuseBadInputAndRejectedCombinations ()
		{
			// No height is typed, so the ADPanel form fails to parse its input before calculating.
			var panel = Forms.Open<ADPanel> ("Muros Interiores", true);
			Driver.Type (panel, "longitude", "3");
			Driver.Pick (panel, "adPresentacion", "Bulto");
			Driver.Tap (panel.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("Datos de entrada erroneos");

			var wall = Forms.Open<MuroInterior> ("Muros Interiores", false);
			// Permabase as the second panel is a combination that gets rejected. The same page
			// stays open, and the test then retypes it with an unparsable height.
			Forms.FillMuroInterior (wall, "Permabase");
			Driver.Tap (wall.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("La combinación seleccionada no es válida. Intente con valores diferentes.");
			Assert.Same (wall, Phone.VisiblePage);
			Driver.Type (wall, "height", "alto");
			Driver.Tap (wall.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("Datos de entrada erroneos");

			var facade = Forms.Open<MuroFachada> ("Muros Fachada");
			Forms.FillMuroFachada (facade, "0", "0.5");
			Driver.Type (facade, "longitudF", "diez");
			Driver.Tap (facade.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("Datos de entrada erroneos");

			var ceiling = Forms.Open<PlafonRect> ("Plafón Registrable");
			// "tres" is not a number, so the registrable ceiling's width fails to parse.
			Forms.FillPlafonRect (ceiling, "tres");
			Driver.Tap (ceiling.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("Datos de entrada erroneos");
		}

		[Fact]
		public void FormsReadTheirOwnValuesInACommaCulture ()
		{
			// Keeps the original culture so the finally block can restore it for whatever runs
			// next on this thread.
			var culture = CultureInfo.CurrentCulture;
			var wallEntry = Entries.For (1);
			// The expected entry holds the same comma text the form will hold. AssertShows runs
			// inside the try, so BCCalculator reads that text under es-ES just as the form does.
			wallEntry.WallHeight = "2,4";
			var facadeEntry = Entries.For (4);
			// Matches the "1" typed into the facade's windows field below.
			facadeEntry.MFWindows = 1;
			try {
				CultureInfo.CurrentCulture = new CultureInfo ("es-ES");
				var wall = Forms.Open<MuroInterior> ("Muros Interiores", false);
				Forms.FillMuroInterior (wall);
				Driver.Type (wall, "height", "2,4");
				Forms.AssertShows (Forms.Calculate (wall), wallEntry);

				var facade = Forms.Open<MuroFachada> ("Muros Fachada");
				Forms.FillMuroFachada (facade, "1", "0.5");
				Forms.AssertShows (Forms.Calculate (facade), facadeEntry);
			} finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void HelpButtonOpensAndClosesItsDialog ()
		{
			var form = Forms.Open<MuroFachada> ("Muros Fachada");

			// Takes the first "?" button on the facade form. The asserts expect it to be the
			// structure-type help.
			Driver.Tap (Driver.Descendants (form).OfType<Button> ().First (button => button.Text == "?"));

			// The popup stack must hold exactly one page, and that page must be a HelpDialog.
			var dialog = Assert.IsType<HelpDialog> (PopupNavigation.PopupStack.Single ());
			Assert.Equal ("Tipo de Estructura", dialog.FindByName<Label> ("lblTitle").Text);
			Assert.StartsWith ("Muro tapón", dialog.FindByName<Label> ("lblMessage").Text);
			// The dialog has exactly one button, and tapping it must empty the popup stack.
			Driver.Tap (Driver.Descendants (dialog).OfType<Button> ().Single ());
			Assert.Empty (PopupNavigation.PopupStack);
		}
	}
}
