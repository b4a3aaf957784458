using System;
using System.Collections.Generic;
using System.Linq;
using GalreLia.Api.Business;
using GalreLia.Host;
using GalreLia.Pages;
using GalreLia.Pages.Dialogs;
using GalreLia.Shared.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace GalreLia.Tests
{
	public class FormTests
	{
		/// <summary>
		/// Starts the app and taps the calculator menu's entry; for "Muros Interiores" the alert's
		/// answer chooses the form.
		/// </summary>
		public static T Open<T> (string entry, bool answer = true, string dataFolder = null) where T : Page
		{
			Driver.Start (dataFolder);
			Phone.AlertAnswer = answer;
			Driver.TapText (Driver.Visible<PRMenu> (), entry);
			return Driver.Visible<T> ();
		}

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

		public static PLRResult FillADPanel (ADPanel form)
		{
			Driver.Type (form, "height", "2.4");
			Driver.Type (form, "longitude", "3");
			Driver.Pick (form, "adPresentacion", "Bulto");
			Driver.Tap (form.FindByName<Button> ("btnCalculate"));
			return Driver.Visible<PLRResult> ();
		}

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
			var products = BCCalculator.Calculate (expected).Products;
			var rows = result.FindByName<StackLayout> ("tableResult").Children;
			Assert.NotEmpty (products);
			Assert.Equal (products.Count, rows.Count);
			for (int i = 0; i < products.Count; i++) {
				var labels = Driver.Descendants (rows [i]).OfType<Label> ().Select (label => label.Text);
				Assert.Equal (new [] { products [i].Name, string.Format ("{0:N0}", products [i].Quantity) + " " + products [i].Unit }, labels);
			}
		}

		static PLRResult Calculate (Page form)
		{
			Driver.Tap (form.FindByName<Button> ("btnCalculate"));
			return Driver.Visible<PLRResult> ();
		}

		[Fact]
		public void MuroInteriorGivesItsProducts ()
		{
			var form = Open<MuroInterior> ("Muros Interiores", false);
			Assert.Equal ("Elige una opción", Phone.Alerts.Single ().Title);
			FillMuroInterior (form);

			AssertShows (Calculate (form), Entries.For (1));
		}

		[Fact]
		public void ADPanelGivesItsProducts ()
		{
			var form = Open<ADPanel> ("Muros Interiores", true);

			AssertShows (FillADPanel (form), Entries.For (5));
		}

		[Fact]
		public void PlafonCorridoGivesItsProducts ()
		{
			var form = Open<PlafonCorrido> ("Plafón Corrido");
			Driver.Pick (form, "cantCapas", "1");
			Driver.Pick (form, "espPanel", "12.7 mm - 1/2\"");
			Driver.Pick (form, "tipoPanel", "Regular");
			Driver.Type (form, "longitude", "4");
			Driver.Type (form, "width", "3");
			Driver.Type (form, "luminarias", "0");

			AssertShows (Calculate (form), Entries.For (2));
		}

		[Fact]
		public void PlafonRegistrableGivesItsProducts ()
		{
			var form = Open<PlafonRect> ("Plafón Registrable");
			Driver.Pick (form, "dimPlafon", ".61 x 1.22");
			Driver.Pick (form, "tipoPlafon", "Acústicos");
			Driver.Pick (form, "modPlafon", "Dune");
			Driver.Type (form, "longitude", "4");
			Driver.Type (form, "width", "3");
			Driver.Type (form, "luminarias", "0");

			AssertShows (Calculate (form), Entries.For (3));
		}

		[Fact]
		public void MuroFachadaGivesItsProducts ()
		{
			var form = Open<MuroFachada> ("Muros Fachada");
			FillMuroFachada (form, "0", "0.5");
			Assert.Equal ("920PF20", form.FindByName<Picker> ("tipoPostFach").SelectedItem);

			AssertShows (Calculate (form), Entries.For (4));
		}

		[Fact]
		public void MuroFachadaShowsTheCalculatorsRefusal ()
		{
			var form = Open<MuroFachada> ("Muros Fachada");
			FillMuroFachada (form, "40", "3.0");

			Driver.Tap (form.FindByName<Button> ("btnCalculate"));

			Driver.WaitForAlert ("EL ÁREA DE VENTANAS EXCEDE EL ÁREA TOTAL DE FACHADA");
			Assert.Same (form, Phone.VisiblePage);
		}

		[Fact]
		public void FormsRefuseBadInputAndRejectedCombinations ()
		{
			var panel = Open<ADPanel> ("Muros Interiores", true);
			Driver.Type (panel, "longitude", "3");
			Driver.Pick (panel, "adPresentacion", "Bulto");
			Driver.Tap (panel.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("Datos de entrada erroneos");

			var wall = Open<MuroInterior> ("Muros Interiores", false);
			FillMuroInterior (wall, "Permabase");
			Driver.Tap (wall.FindByName<Button> ("btnCalculate"));
			Driver.WaitForAlert ("La combinación seleccionada no es válida. Intente con valores diferentes.");
			Assert.Same (wall, Phone.VisiblePage);
		}

		[Fact]
		public void HelpButtonOpensAndClosesItsDialog ()
		{
			var form = Open<MuroFachada> ("Muros Fachada");

			Driver.Tap (Driver.Descendants (form).OfType<Button> ().First (button => button.Text == "?"));

			var dialog = Assert.IsType<HelpDialog> (PopupNavigation.PopupStack.Single ());
			Assert.Equal ("Tipo de Estructura", dialog.FindByName<Label> ("lblTitle").Text);
			Assert.StartsWith ("Muro tapón", dialog.FindByName<Label> ("lblMessage").Text);
			Driver.Tap (Driver.Descendants (dialog).OfType<Button> ().Single ());
			Assert.Empty (PopupNavigation.PopupStack);
		}
	}
}
