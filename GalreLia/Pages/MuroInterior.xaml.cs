/*
 * Builds the input for an interior wall calculation from pickers and entries, then shows the
 * resulting products. Choosing a panel type for side 1 refills the thickness, stud and spacing
 * pickers and selects the first item of each. Choosing one for side 2 refills only its thickness
 * picker. The calculate handler validates first, turns picker labels into the codes and numbers
 * stored in a CalculationEntry, passes that to BCCalculator.Calculate, and opens PLRResult only
 * when products come back. Four help handlers show popups and share the page's IsBusy flag as a
 * guard.
 */
using GalreLia.Api.Business;
using GalreLia.ExtendedViews;
using GalreLia.Pages.Dialogs;
using GalreLia.Shared;
using GalreLia.Shared.ViewModels;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalreLia.Pages
{
	public partial class MuroInterior : ContentPage
	{
		public MuroInterior ()
		{

			// Assigned before InitializeComponent so the global styles are already in place when
			// the XAML is loaded.
			Resources = new Styles.GlobalStyles().Resources;

			InitializeComponent ();

			// On every platform except iOS, the calculate button spans two grid rows.
			if (Device.OS != TargetPlatform.iOS) {
				Grid.SetRowSpan (slbtnCalculate, 2);
			}



			// Sets an empty back-button title, which is shown on pages pushed on top of this one,
			// such as PLRResult.
			NavigationPage.SetBackButtonTitle (this, "");

			btnCalculate.Clicked += BtnCalculate_Clicked;
			// The panel-type pickers drive the choices of the other pickers, so these handlers
			// must be attached before the user can pick anything.
			this.tipoPanel1.SelectedIndexChanged += this.tipoPanel1_SelectedIndexChanged;
			this.tipoPanel2.SelectedIndexChanged += this.tipoPanel2_SelectedIndexChanged;

			NavigationPage.SetBackButtonTitle (this, string.Empty);

			tipoPanel1.IgnoreCenterText = true;
			espPanel1.IgnoreCenterText = true;
			tipoPanel2.IgnoreCenterText = true;
			espPanel2.IgnoreCenterText = true;
			tipoPoste.IgnoreCenterText = true;
			sepBas.IgnoreCenterText = true;
		}

		private void BtnCalculate_Clicked (object sender, EventArgs e)
		{ 
			// Validation must come first. The Convert calls and Items[SelectedIndex] lookups below
			// would throw on empty or non-numeric text, or on an index of -1.
			if (!IsDataValid()) {
				DisplayAlert ("Lo sentimos", "Datos de entrada erroneos", "OK");
				return;
			}

			// aislamiento is always "FV". Any other variable left at "" means no label matched.
			string codigoPanel1 = "";
			string aislamiento = "FV";
			string codigoPanel2 = "";
			string bloquesSolidos = "";
			string espesor1 = "";
			string espesor2 = "";
			string separacion = "";


			// Maps each picker label to the code the calculator expects. All nine labels in the
			// picker have a branch, so codigoPanel1 is never left empty.
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Regular") {
				codigoPanel1 = "R";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Light Rey") {
				codigoPanel1 = "LR";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Fire Rey") {
				codigoPanel1 = "RF";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Fire Rey C") {
				codigoPanel1 = "RFC";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Fire Rey X") {
				codigoPanel1 = "RFX";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Water Rey") {
				codigoPanel1 = "RH";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Water Rey X") {
				codigoPanel1 = "RHX";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Permabase") {
				codigoPanel1 = "PB";
			} 
			if (tipoPanel1.Items [tipoPanel1.SelectedIndex].ToString () == "Permabase Flex") {
				codigoPanel1 = "PBF";
			} 


			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Regular") {
				codigoPanel2 = "R";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Light Rey") {
				codigoPanel2 = "LR";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Fire Rey") {
				codigoPanel2 = "RF";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Fire Rey C") {
				codigoPanel2 = "RFC";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Fire Rey X") {
				codigoPanel2 = "RFX";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Water Rey") {
				codigoPanel2 = "RH";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Water Rey X") {
				codigoPanel2 = "RHX";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Permabase") {
				codigoPanel2 = "PB";
			} 
			if (tipoPanel2.Items [tipoPanel2.SelectedIndex].ToString () == "Permabase Flex") {
				codigoPanel2 = "PBF";
			} 


			// Any answer other than "Si" is sent as "NO".
			if (solidBlocks.Items [solidBlocks.SelectedIndex].ToString () == "Si") {
				bloquesSolidos = "SI";
			} else {
				bloquesSolidos = "NO";
			}

			// Matches on the first four characters of the label, e.g. "12.7 mm - 1/2\"" gives
			// "12.7". If nothing matched, espesor1 would stay "" and Convert.ToDecimal would throw.
			if (espPanel1.Items [espPanel1.SelectedIndex].ToString ().Substring (0, 4) == "12.7") {
				espesor1 = "12.7";
			}
			if (espPanel1.Items [espPanel1.SelectedIndex].ToString ().Substring (0, 4) == "15.9") {
				espesor1 = "15.9";
			}


			if (espPanel2.Items [espPanel2.SelectedIndex].ToString ().Substring (0, 4) == "12.7") {
				espesor2 = "12.7";
			}
			if (espPanel2.Items [espPanel2.SelectedIndex].ToString ().Substring (0, 4) == "15.9") {
				espesor2 = "15.9";
			}

			// The 12-inch label is sent as the more exact "30.48", not the "30.5" shown to the
			// user.
			if (sepBas.Items [sepBas.SelectedIndex].ToString ().Substring (0, 4) == "30.5") {
				separacion = "30.48";
			}
			if (sepBas.Items [sepBas.SelectedIndex].ToString ().Substring (0, 4) == "40.6") {
				separacion = "40.6";
			}
			// Only two characters are compared here because "61 cm - 24\"" starts with "61 c", so
			// a four-character match would fail.
			if (sepBas.Items [sepBas.SelectedIndex].ToString ().Substring (0, 2) == "61") {
				separacion = "61";
			}




			// Counts and finish level are read straight from picker labels, so those labels must
			// be plain integers. Height and longitude are passed as raw text. Decimals use the
			// invariant culture because the strings built above always use '.'.
			var calculationEntry = new CalculationEntry {
				CType = (int) ConstructionType.MuroInt,
				MICantP1 = Convert.ToInt32 (cantCapas.Items [cantCapas.SelectedIndex].ToString ()),
				MIEspP1 = Convert.ToDecimal (espesor1, CultureInfo.InvariantCulture),
				MITipoP1 = codigoPanel1,
				MICantB = Convert.ToInt32 (cantBast.Items [cantBast.SelectedIndex].ToString ()),
				MITipoB = tipoPoste.Items [tipoPoste.SelectedIndex].ToString (),
				MISepB = Convert.ToDecimal (separacion, CultureInfo.InvariantCulture),
				MIAisB = aislamiento,
				MICantP2 = Convert.ToInt32 (cantCapas2.Items [cantCapas2.SelectedIndex].ToString ()),
				MIEspP2 = Convert.ToDecimal (espesor2, CultureInfo.InvariantCulture),
				MITipoP2 = codigoPanel2,
				WallHeight = height.Text,
				WallLongitude = longitude.Text,
				FinishLevel = Convert.ToInt32 (finishLevel.Items [finishLevel.SelectedIndex].ToString ()),
				Aristas = Convert.ToInt32 (aristas.Text),
				DoorCount = Convert.ToInt32 (puertas.Text),
				WindowCount = Convert.ToInt32 (ventanas.Text),
				SolidBlocks = bloquesSolidos,
				BlockSeparation = blockSeparation.Items [blockSeparation.SelectedIndex].ToString ()
			};



			// An empty product list means the combination is invalid. The user is alerted and no
			// page is pushed.
			var result = BCCalculator.Calculate (calculationEntry);
			if (result.Products.Count == 0) {
				DisplayAlert ("Lo sentimos", "La combinación seleccionada no es válida. Intente con valores diferentes.", "OK");
				return;
			}


			// The same entry and its product list go to the result page, which is pushed with
			// animation.
			Navigation.PushAsync(new PLRResult(calculationEntry, result.Products, false), true);
		}



		/// <summary>
		/// Returns false if any entry is empty or any picker has no selection. Otherwise, longitude
		/// and height must parse as decimals, and edges, doors and windows must parse as integers.
		/// </summary>
		private bool IsDataValid ()
		{
			bool aristasIsNumeric = false;
			bool ventanasIsNumeric = false;
			bool puertasIsNumeric = false;
			decimal outputDecimalLongitude = 0;
			decimal outputDecimalHeight = 0;
			int outputAristas = 0;
			int outputVentanas = 0;
			int outputPuertas = 0;


			// Every picker must have a selection, and every text entry must contain something,
			// before any parsing is tried.
			if ((string.IsNullOrEmpty (this.longitude.Text)) || (string.IsNullOrEmpty (this.height.Text)) ||
				(string.IsNullOrEmpty (this.aristas.Text)) || (string.IsNullOrEmpty (this.puertas.Text))|| (string.IsNullOrEmpty (this.ventanas.Text)) ||
				(cantCapas.SelectedIndex == -1) || (espPanel1.SelectedIndex == -1) || (tipoPanel1.SelectedIndex == -1) || (cantCapas2.SelectedIndex == -1) || (espPanel2.SelectedIndex == -1) ||
				(tipoPanel2.SelectedIndex == -1) || (cantBast.SelectedIndex == -1) || (tipoPoste.SelectedIndex == -1) || (sepBas.SelectedIndex == -1) || (finishLevel.SelectedIndex == -1) || (solidBlocks.SelectedIndex == -1) || (blockSeparation.SelectedIndex == -1)) {
				return false;
			}

			//validamos los datos que sean números
			var isLongitudeValid = decimal.TryParse (this.longitude.Text, out outputDecimalLongitude);
			// TryParse uses the current culture, so the decimal separator it accepts depends on
			// the device settings.
			var isHeightValid = decimal.TryParse (this.height.Text, out outputDecimalHeight);
			aristasIsNumeric = int.TryParse (aristas.Text, out outputAristas);
			ventanasIsNumeric = int.TryParse (ventanas.Text, out outputVentanas);
			puertasIsNumeric = int.TryParse (puertas.Text, out outputPuertas);


			// All five values must parse. If any one fails, the whole form is invalid.
			if (isLongitudeValid && isHeightValid && aristasIsNumeric && ventanasIsNumeric && puertasIsNumeric) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Clears the thickness, stud and spacing pickers for side 1 and refills them with the
		/// options allowed for the chosen panel. For example, "Permabase" offers only 12.7 mm, the
		/// three PF20 studs, and 30.5 or 40.6 cm spacing, so 61 cm cannot be picked.
		/// </summary>
		private void tipoPanel1_SelectedIndexChanged (object sender, EventArgs e)
		{
			string tPanel = "";

			this.espPanel1.Items.Clear ();
			this.tipoPoste.Items.Clear ();
			this.sepBas.Items.Clear ();

			// The handler reads the label rather than the index, so the branches below do not
			// depend on the order of the picker's items.
			tPanel = this.tipoPanel1.Items [this.tipoPanel1.SelectedIndex].ToString();

			if (tPanel == "Regular" || tPanel == "Fire Rey C") {
				this.espPanel1.Items.Add ("12.7 mm - 1/2\"");
				this.espPanel1.Items.Add ("15.9 mm - 5/8\"");
				this.tipoPoste.Items.Add("410PM26");
				this.tipoPoste.Items.Add("635PM26");
				this.tipoPoste.Items.Add("920PM26");
				this.tipoPoste.Items.Add("1524PM26");
				this.sepBas.Items.Add ("30.5 cm - 12\"");
				this.sepBas.Items.Add ("40.6 cm - 16\"");
				this.sepBas.Items.Add ("61 cm - 24\"");
			}

			if (tPanel == "Light Rey" || tPanel == "Fire Rey" || tPanel == "Water Rey" || tPanel == "Ceiling Rey") {
				this.espPanel1.Items.Add ("12.7 mm - 1/2\"");
				this.tipoPoste.Items.Add("410PM26");
				this.tipoPoste.Items.Add("635PM26");
				this.tipoPoste.Items.Add("920PM26");
				this.tipoPoste.Items.Add("1524PM26");
				this.sepBas.Items.Add ("30.5 cm - 12\"");
				this.sepBas.Items.Add ("40.6 cm - 16\"");
				this.sepBas.Items.Add ("61 cm - 24\"");
			}

			if (tPanel == "Permabase" || tPanel == "Permabase Flex") {
				this.espPanel1.Items.Add ("12.7 mm - 1/2\"");
				this.tipoPoste.Items.Add("635PF20");
				this.tipoPoste.Items.Add("920PF20");
				this.tipoPoste.Items.Add("1524PF20");
				this.sepBas.Items.Add ("30.5 cm - 12\"");
				this.sepBas.Items.Add ("40.6 cm - 16\"");
			}

			if (tPanel == "Fire Rey X" || tPanel == "Water Rey X") {
				this.espPanel1.Items.Add ("15.9 mm - 5/8\"");
				this.tipoPoste.Items.Add("410PM26");
				this.tipoPoste.Items.Add("635PM26");
				this.tipoPoste.Items.Add("920PM26");
				this.tipoPoste.Items.Add("1524PM26");
				this.sepBas.Items.Add ("30.5 cm - 12\"");
				this.sepBas.Items.Add ("40.6 cm - 16\"");
				this.sepBas.Items.Add ("61 cm - 24\"");
			}
			//Setear el primero por Default
			this.espPanel1.SelectedIndex = 0;
			// These defaults ensure that, once a listed panel type is chosen, none of these three
			// pickers is left at -1. Without them, IsDataValid would reject the form until the
			// user touched each picker.
			this.tipoPoste.SelectedIndex = 0;
			this.sepBas.SelectedIndex = 0;
		}

		/// <summary>
		/// Side 2 refreshes only its thickness. Stud type and spacing are shared with the wall and
		/// follow side 1. For example, "Fire Rey X" leaves 15.9 mm as the only choice.
		/// </summary>
		private void tipoPanel2_SelectedIndexChanged (object sender, EventArgs e)
		{
			string tPanel = "";

			this.espPanel2.Items.Clear ();

			tPanel = this.tipoPanel2.Items [this.tipoPanel2.SelectedIndex].ToString();

			if (tPanel == "Regular" || tPanel == "Fire Rey C") {
				this.espPanel2.Items.Add ("12.7 mm - 1/2\"");
				this.espPanel2.Items.Add ("15.9 mm - 5/8\"");
			}

			if (tPanel == "Light Rey" || tPanel == "Fire Rey" || tPanel == "Water Rey" || tPanel == "Ceiling Rey" || tPanel == "Permabase" || tPanel == "Permabase Flex") {
				this.espPanel2.Items.Add ("12.7 mm - 1/2\"");
			}

			if (tPanel == "Fire Rey X" || tPanel == "Water Rey X") {
				this.espPanel2.Items.Add ("15.9 mm - 5/8\"");
			}

			//Setear el primero por Default
			this.espPanel2.SelectedIndex = 0;
		}

		/// <summary>
		/// Explains the finish level picker in a popup.
		/// </summary>
		async void NivelDeTratamiento_Clicked (object sender, EventArgs e)
		{
			// IsBusy blocks repeated taps from stacking popups while the push is in progress. The
			// four help handlers share this flag, so a tap on one blocks the others too.
			if (IsBusy) {
				return;
			}


			IsBusy = true;
			await Navigation.PushPopupAsync(new HelpDialog ("Nivel de Tratamiento", "Número de capas de compuesto que recibirá el muro. Dependerá del acabado final deseado."));

			// Cleared once the push has completed, so help can be opened again.
			IsBusy = false;
		}

		/// <summary>
		/// Explains solid blocks. It uses the same IsBusy guard as the other help handlers.
		/// </summary>
		async void BloquesSolidos_Clicked (object sender, EventArgs e)
		{
			if (IsBusy) {
				return;
			}


			IsBusy = true;
			await Navigation.PushPopupAsync(new HelpDialog ("Bloques Sólidos", "Refuerzo metálico que incrementa la rigidez y se coloca entre postes del bastidor metálico."));

			IsBusy = false;

		}


		/// <summary>
		/// Explains the number of panel layers per side of the wall.
		/// </summary>
		async void CantidadDeCapas_Clicked (object sender, EventArgs e)
		{
			if (IsBusy) {
				return;
			}


			IsBusy = true;
			await Navigation.PushPopupAsync(new HelpDialog ("Cantidad de Capas de Panel", "Número de capas de panel por cada lado del muro. La cantidad de capas es proporcional a la acústica del muro y a su resistencia al fuego en caso de elegir panel Fire Rey."));

			IsBusy = false;
		}

		/// <summary>
		/// Explains the number of frames, as used for double-structure walls.
		/// </summary>
		async void CantidadDeBastidores_Clicked (object sender, EventArgs e)
		{
			if (IsBusy) {
				return;
			}


			IsBusy = true;
			await Navigation.PushPopupAsync(new HelpDialog ("Cantidad de Bastidores", "Existe la posibilidad de instalar muros con doble estructura para incrementar su capacidad acústica."));

			IsBusy = false;
		}

	}
}
