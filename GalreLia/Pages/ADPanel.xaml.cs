/*
 * Collects a height, a length and a presentation choice for an AD panel, runs the calculation
 * locally through BCCalculator and opens a result page when products come back. The calculate
 * handler checks the form with IsDataValid first. It builds a CalculationEntry from the form plus
 * fixed panel type and thickness values, and shows an alert instead of navigating when input is
 * bad or no products come back.
 */
using System;
using Xamarin.Forms;
using GalreLia.Shared;
using GalreLia.Shared.ViewModels;
using GalreLia.Api.Business;

namespace GalreLia.Pages
{
	public partial class ADPanel : ContentPage
	{		
		public ADPanel ()
		{
			// Resources are assigned before InitializeComponent so the page's XAML can resolve the
			// shared styles while it loads.
			Resources = new Styles.GlobalStyles ().Resources;
            InitializeComponent ();
			if (Device.OS != TargetPlatform.iOS) {
				// Off iOS, the calculate button's container spans two grid rows.
				Grid.SetRowSpan (slbtnCalculate, 2);
			}
			NavigationPage.SetBackButtonTitle (this, "");
			btnCalculate.Clicked += BtnCalculate_Clicked;
			adPresentacion.SelectedIndexChanged += adPresentacion_SelectedIndexChanged;
			NavigationPage.SetBackButtonTitle(this, string.Empty);
            adPresentacion.IgnoreCenterText = true;
        }

		void adPresentacion_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}

		void BtnCalculate_Clicked (object sender, EventArgs e)
		{
			if (!IsDataValid ()) {
				DisplayAlert ("Lo sentimos", "Datos de entrada erroneos", "OK");
			} else {
				// Panel type and thickness are not read from the form; every entry is sent with
				// these fixed values.
				string adTipoPanel = "NO";
				string adEspSelected = "1";

				var entrada = new CalculationEntry {
					CType = (int) ConstructionType.ADPanel,
					ADPTipoPanel = adTipoPanel,
					ADPPresentacion = adPresentacion.Items [adPresentacion.SelectedIndex].ToString(),
					ADPAltura = Convert.ToDecimal (height.Text),
					ADPLongitud = Convert.ToDecimal (longitude.Text),
					ADPEsp = Convert.ToDecimal(adEspSelected),
					DoorCount = 0,
					WindowCount = 0
				};

				var result = BCCalculator.Calculate(entrada);

				if (result.Products.Count == 0) {
					DisplayAlert("Lo sentimos", "La combinación seleccionada no es válida. Intente con valores diferentes.", "OK");
				} else {
					Navigation.PushAsync (new PLRResult(entrada, result.Products, false), true);
				}
			}
		}

		bool IsDataValid ()
		{
			decimal heightValue = 0, longitudValue = 0;
			if (string.IsNullOrEmpty(longitude.Text) || 
				string.IsNullOrEmpty(height.Text) || 
				adPresentacion.SelectedIndex == -1) {
				return false;
			}
			// Both parses use the current culture, as Convert.ToDecimal does later, so text that
			// passes here converts the same way.
			bool isLongitudeValid = decimal.TryParse (longitude.Text, out longitudValue);

			bool isHeightValid = decimal.TryParse (height.Text, out heightValue);
			if (isLongitudeValid && isHeightValid) {
				return true;
			} else {
				return false;
			}
		}
	}
}
