/*
 * Collects a ceiling's length, width and light-fixture count, plus four cascading pickers
 * (dimension, tile type, model, suspension type), and turns them into a CalculationEntry for
 * BCCalculator.Calculate. The picker handlers form a chain: each clears the pickers below it,
 * refills the next one from the current selections, and sets its index to 0, which lets the next
 * handler fill the picker after it. On Calculate, the input is validated and the model label is
 * mapped to its catalog name. The fixed height and suspension size are added, and when the
 * calculator returns products, PLRResult is pushed.
 */
using System;
using Xamarin.Forms;
using GalreLia.Shared.ViewModels;

namespace GalreLia.Pages
{
	public partial class PlafonRect : ContentPage
	{
		/// <summary>
		/// Set to true in OnAppearing once the page has been shown.
		/// </summary>
		private bool IsLoaded;

		public PlafonRect()
		{
			// The shared styles are assigned before InitializeComponent so that style lookups made
			// while the XAML loads can find them.
			Resources = new Styles.GlobalStyles ().Resources;
			InitializeComponent();
			btnCalculate.Clicked += BtnCalculate_Clicked;
			// On platforms other than Android, the calculate button's container spans two grid
			// rows instead of one.
			if (Device.OS != TargetPlatform.Android)
			{
				Grid.SetRowSpan (slbtnCalculate, 2);
			}
			NavigationPage.SetBackButtonTitle(this, "");
			// Suspension size is not selectable; the label matches the fixed "15 / 16" that the
			// entry sends to the calculator.
			txtSuspension.Text = "15 / 16\"";
			// Handlers are attached after InitializeComponent because the picker fields only exist
			// once the XAML has loaded.
			dimPlafon.SelectedIndexChanged += dimPlafon_SelectedIndexChanged;
			tipoPlafon.SelectedIndexChanged += tipoPlafon_SelectedIndexChanged;
			modPlafon.SelectedIndexChanged += modPlafon_SelectedIndexChanged;
			NavigationPage.SetBackButtonTitle(this, string.Empty);
			dimPlafon.IgnoreCenterText = true;
			tipoPlafon.IgnoreCenterText = true;
			modPlafon.IgnoreCenterText = true;
			tipoSuspension.IgnoreCenterText = true;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			IsLoaded = true;
		}

		private void BtnCalculate_Clicked(object sender, EventArgs e)
		{
			// Validation runs first because the code below indexes every picker's Items with
			// SelectedIndex, which must not be -1.
			if(!IsDataValid()) {
				this.DisplayAlert("Lo sentimos", "Datos de entrada erroneos", "OK");
				return;
			}

			string cPlaf = "";
			string modelo = "";

			// Only two dimensions are offered, so any label other than ".61 x 1.22" maps to the
			// square size; for example, ".61 x .61" gives "61 x 61".
			if (dimPlafon.Items[dimPlafon.SelectedIndex].ToString() == ".61 x 1.22") {
				cPlaf = "61 x 122";
			} else {
				cPlaf = "61 x 61";
			}
			// Maps the shown model label to the name the calculator expects. Some names gain an
			// asterisk, and "Texturey" labels become "T.R." names, for example "Texturey León"
			// becomes "T.R. León". The labels are distinct, so at most one check matches; a label
			// with no match leaves modelo empty.
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Dune") {
				modelo = "Dune";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Fine Fissured") {
				modelo = "Fine Fissured";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Optima") {
				modelo = "Optima*";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Ultima") {
				modelo = "Ultima*";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Tundra") {
				modelo = "Tundra";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Fissured") {
				modelo = "Fissured";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Cortega") {
				modelo = "Cortega";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Georgian") {
				modelo = "Georgian*";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Texturey Estándar") {
				modelo = "T.R. Estándar";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Texturey León") {
				modelo = "T.R. León";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Texturey Ibiza") {
				modelo = "T.R. Ibiza";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Texturey Toledo") {
				modelo = "T.R. Toledo";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Clean Room") {
				modelo = "Clean Room";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Glasliner") {
				modelo = "Glasliner";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Georgian*") {
				modelo = "Georgian*";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Ultima*") {
				modelo = "Ultima*";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Ultima**") {
				modelo = "Ultima**";
			}
			if (modPlafon.Items[modPlafon.SelectedIndex].ToString() == "Optima*") {
				modelo = "Optima*";
			}

			CalculationEntry ce = new CalculationEntry();
			ce.CType = (int) GalreLia.Shared.ConstructionType.PlafonReticular;
			ce.longitudePlafone = longitude.Text;
			ce.widthPlafone = width.Text;
			// IsDataValid has already checked that this text parses as an int.
			ce.luminariasPlafone = Convert.ToInt32(luminarias.Text);
			// Height is always sent as the fixed string "1.2", whatever the user entered.
			ce.Height = "1.2";
			ce.PLRDimPlaf = cPlaf;
			ce.PLRTipoPlaf = tipoPlafon.Items[tipoPlafon.SelectedIndex].ToString();
			ce.PLRModeloPlaf = modelo;
			ce.PLRDimSusp = "15 / 16";
			ce.PLRTipoSusp = tipoSuspension.Items[tipoSuspension.SelectedIndex].ToString();


			CalculationResult cr = GalreLia.Api.Business.BCCalculator.Calculate(ce);
			// An empty product list means the calculator found nothing for this combination of
			// choices, so the user is asked to change the values.
			if (cr.Products.Count == 0)
			{
				this.DisplayAlert ("Lo sentimos", "La combinación seleccionada no es válida. Intente con valores diferentes."
					, "OK");
				return;
			}

			// Hands the same entry and its product list to the result page, with false as its
			// third argument.
			Navigation.PushAsync (new PLRResult (ce, cr.Products, false), animated: true);
		}

		private void dimPlafon_SelectedIndexChanged(object sender, EventArgs e)
		{
			// All three downstream pickers are emptied, so no stale type, model or suspension
			// survives a change of dimension. The dimension then decides the types: ".61 x .61"
			// offers no "Básicos".
			tipoPlafon.Items.Clear ();
			modPlafon.Items.Clear ();
			tipoSuspension.Items.Clear ();

			string dPlaf = dimPlafon.Items [dimPlafon.SelectedIndex].ToString ();
			if (dPlaf == ".61 x 1.22") {
				tipoPlafon.Items.Add ("Acústicos");
				tipoPlafon.Items.Add ("Básicos");
				tipoPlafon.Items.Add ("C. Limpios");
			}
			if (dPlaf == ".61 x .61") {
				tipoPlafon.Items.Add ("Acústicos");
				tipoPlafon.Items.Add ("C. Limpios");
			}

			// Selecting the first type lets the type handler fill the model picker without further
			// user action.
			tipoPlafon.SelectedIndex = 0;
		}

		private void tipoPlafon_SelectedIndexChanged(object sender, EventArgs e)
		{
			string tPlaf = "";

			modPlafon.Items.Clear ();
			tipoSuspension.Items.Clear ();

			// Guards against running when the type picker has no selection, for instance while its
			// items are being rebuilt.
			if (tipoPlafon.SelectedIndex != -1) {
				string dPlaf = dimPlafon.Items [dimPlafon.SelectedIndex].ToString ();
				tPlaf = tipoPlafon.Items [tipoPlafon.SelectedIndex].ToString ();

				// The model list depends on both dimension and type; for example, ".61 x .61" with
				// "Acústicos" adds "Fine Fissured" and "Georgian", which the long size lacks.
				if (dPlaf == ".61 x 1.22") {
					if (tPlaf == "Acústicos") {
						modPlafon.Items.Add ("Dune");
						modPlafon.Items.Add ("Optima");
						modPlafon.Items.Add ("Ultima");
						modPlafon.Items.Add ("Tundra");
						modPlafon.Items.Add ("Fissured");
					}
					if (tPlaf == "Básicos") {
						modPlafon.Items.Add ("Texturey Estándar");
						modPlafon.Items.Add ("Texturey Ibiza");
						modPlafon.Items.Add ("Texturey León");
						modPlafon.Items.Add ("Texturey Toledo");
					}
					if (tPlaf == "C. Limpios") {
						modPlafon.Items.Add ("Clean Room");
						modPlafon.Items.Add ("Glasliner");
					}
				}

				if (dPlaf == ".61 x .61") {
					if (tPlaf == "Acústicos") {
						modPlafon.Items.Add ("Dune");
						modPlafon.Items.Add ("Fine Fissured");
						modPlafon.Items.Add ("Georgian");
						modPlafon.Items.Add ("Optima");
						modPlafon.Items.Add ("Ultima");
						modPlafon.Items.Add ("Tundra");
						modPlafon.Items.Add ("Fissured");
					}
					if (tPlaf == "C. Limpios") {
						modPlafon.Items.Add ("Clean Room");
						modPlafon.Items.Add ("Glasliner");
					}
				}
				modPlafon.SelectedIndex = 0;
			}

		}

		private void modPlafon_SelectedIndexChanged(object sender, EventArgs e)
		{
			string mPlaf = "";
			string tPlaf = "";

			tipoSuspension.Items.Clear ();

			// Every branch adds exactly one suspension type. The "Clean Room" model gets the
			// "Clean Room" suspension, and every other listed model gets "Prelude"; index 0 then
			// selects it.
			if (modPlafon.SelectedIndex != -1) {
				string dPlaf = dimPlafon.Items [dimPlafon.SelectedIndex].ToString ();
				tPlaf = tipoPlafon.Items [tipoPlafon.SelectedIndex].ToString ();
				mPlaf = modPlafon.Items [modPlafon.SelectedIndex].ToString ();

				if (dPlaf == ".61 x 1.22") {
					if (tPlaf == "Acústicos") {
						if (mPlaf == "Dune" || mPlaf == "Optima" || mPlaf == "Ultima") {
							tipoSuspension.Items.Add ("Prelude");
						}
						if (mPlaf == "Tundra" || mPlaf == "Fissured" || mPlaf == "Fine Fissured" 
							|| mPlaf == "Cortega" || mPlaf == "Georgian") {
							tipoSuspension.Items.Add ("Prelude");
						}
					}
					if (tPlaf == "Básicos") {
						if (mPlaf == "Texturey Estándar" || mPlaf == "Texturey Ibiza" || mPlaf == "Texturey León" || mPlaf == "Texturey Toledo") {
							tipoSuspension.Items.Add ("Prelude");
						}
					}
					if (tPlaf == "C. Limpios") {
						if (mPlaf == "Clean Room") {
							tipoSuspension.Items.Add ("Clean Room");
						}
						if (mPlaf == "Glasliner") {
							tipoSuspension.Items.Add ("Prelude");
						}
					}
				}

				if (dPlaf == ".61 x .61") {
					if (tPlaf == "Acústicos") {
						if (mPlaf == "Dune" || mPlaf == "Fine Fissured" || mPlaf == "Georgian" || mPlaf == "Optima" || mPlaf == "Ultima" || mPlaf == "Tundra") {
							tipoSuspension.Items.Add ("Prelude");
						}
						if (mPlaf == "Fissured") {
							tipoSuspension.Items.Add ("Prelude");
						}
					}
					if (tPlaf == "C. Limpios") {
						if (mPlaf == "Clean Room") {
							tipoSuspension.Items.Add ("Clean Room");
						}
						if (mPlaf == "Glasliner") {
							tipoSuspension.Items.Add ("Prelude");
						}
					}
				}

				tipoSuspension.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Empty fields or any picker without a selection fail at once, before parsing is
		/// attempted. For example, a width of "abc" passes the empty check but fails
		/// decimal.TryParse, so the method returns false.
		/// </summary>
		private bool IsDataValid () {
			decimal longitudeVal = 0;
			decimal wVal = 0;
			int luminariasVal = 0;

			if (string.IsNullOrEmpty (longitude.Text) || string.IsNullOrEmpty (width.Text) 
				|| string.IsNullOrEmpty (luminarias.Text) || dimPlafon.SelectedIndex == -1 || tipoPlafon.SelectedIndex == -1 || modPlafon.SelectedIndex == -1 
				|| tipoSuspension.SelectedIndex == -1) {
				return false;
			}

			bool longitudeOk = decimal.TryParse (longitude.Text, out longitudeVal);
			bool widthOk = decimal.TryParse (width.Text, out wVal);
			bool luminariasOk = int.TryParse (luminarias.Text, out luminariasVal);

			// True only when the length and width parse as decimals and the fixture count parses
			// as an integer.
			if (longitudeOk && widthOk && luminariasOk) {
				return true;
			} else {
				return false;
			}
		}
	}
}
