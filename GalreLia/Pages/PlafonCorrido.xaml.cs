/*
 * Collects the inputs for a PlafonCorrido calculation through a chain of dependent pickers, checks
 * the typed fields, sends a CalculationEntry to BCCalculator, and opens PLRResult with the
 * products it returns. Choosing a thickness in espPanel refills tipoPanel, whose change refills
 * tipoSuspension, whose change refills sepSuspension. Each refill selects index 0, which fires the
 * next handler, so the whole chain matches the current thickness. BtnCalculate_Clicked reads the
 * selected picker texts back and maps them to the short codes the calculator takes. Two help
 * buttons open popups, guarded by the page's shared IsBusy flag.
 */
using System;
using GalreLia.Pages.Dialogs;
using GalreLia.Shared.ViewModels;
using GalreLia.Api.Business;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace GalreLia.Pages
{
    public partial class PlafonCorrido : ContentPage
    {
        bool IsLoaded;

        public PlafonCorrido()
        {
            // Global styles are installed before InitializeComponent so that resource lookups made
            // while the XAML loads can find them.
            Resources = new GalreLia.Styles.GlobalStyles().Resources;
            InitializeComponent();
			// Outside Android the calculate button is made to span two grid rows.
			if (Device.OS != TargetPlatform.Android)
				Grid.SetRowSpan(slbtnCalculate, 2);
			NavigationPage.SetBackButtonTitle(this, "");
            btnCalculate.Clicked += BtnCalculate_Clicked;
            // Only these three pickers drive refills; sepSuspension, cantCapas and finishLevel are
            // only read when calculating.
            espPanel.SelectedIndexChanged += espPanel_SelectedIndexChanged;
            tipoPanel.SelectedIndexChanged += tipoPanel_SelectedIndexChanged;
            tipoSuspension.SelectedIndexChanged += tipoSuspension_SelectedIndexChanged;
            NavigationPage.SetBackButtonTitle(this, string.Empty);
            espPanel.IgnoreCenterText = true;
            tipoPanel.IgnoreCenterText = true;
            sepSuspension.IgnoreCenterText = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsLoaded = true;
        }

        void BtnCalculate_Clicked(object sender, EventArgs e)
        {
            // Only the three typed fields are checked here, and every picker below is indexed by
            // its SelectedIndex without a check, so each must already have a selection.
            if(!IsDataValid())
            {
                this.DisplayAlert("Lo sentimos", "Datos de entrada erroneos", "OK");
                return;
            }


            // Each code keeps its empty or zero start value when none of the comparisons below
            // matches the picker's text.
            string PLCTipoPan = "";
            string PLCAisSusp = "";
            decimal PLCSepSusp = 0;
            decimal PLCEspPan = 0;

            // Each panel name maps to one calculator code, e.g. "Fire Rey C" gives "RFC". The
            // comparisons are exact and case-sensitive, so these strings must match the names
            // added in espPanel_SelectedIndexChanged.
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Ceiling Rey")
            {
                PLCTipoPan = "CR";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Regular")
            {
                PLCTipoPan = "R";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Light Rey")
            {
                PLCTipoPan = "LR";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Fire Rey")
            {
                PLCTipoPan = "RF";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Fire Rey X")
            {
                PLCTipoPan = "RFX";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Fire Rey C")
            {
                PLCTipoPan = "RFC";
            }
			if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Water Rey")
			{
				PLCTipoPan = "RH";
			}
			if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Water Rey X")
			{
				PLCTipoPan = "RHX";
			}
			if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Glass Rey")
            {
                PLCTipoPan = "DG";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Permabase")
            {
                PLCTipoPan = "PB";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Permabase Flex")
            {
                PLCTipoPan = "PBF";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Exterior Rey")
            {
                PLCTipoPan = "RE";
            }
            if ((tipoPanel.Items[tipoPanel.SelectedIndex]).ToString() == "Exterior Rey X")
            {
                PLCTipoPan = "REX";
            }
            // Spacing is recognised by its text prefix: 40.6 cm - 16" has the first four
            // characters 40.6 and becomes 40.6, while 61 cm - 24" has the first two characters 61
            // and becomes 61.
            if ((sepSuspension.Items[sepSuspension.SelectedIndex]).ToString().Substring(0,4) == "40.6")
            {
                PLCSepSusp = 40.6M;
            }
            if ((sepSuspension.Items[sepSuspension.SelectedIndex]).ToString().Substring(0, 2) == "61")
            {
                PLCSepSusp = 61M;
            }
            // Thickness is read the same way from the first four characters of the espPanel item,
            // so PLCEspPan is set only when the item starts with 12.7 or 15.9; an item shorter
            // than four characters would make Substring throw.
            if((espPanel.Items[espPanel.SelectedIndex]).ToString().Substring(0,4) == "12.7")
            {
                PLCEspPan = 12.7M;
            }
            if((espPanel.Items[espPanel.SelectedIndex]).ToString().Substring(0, 4) == "15.9")
            {
                PLCEspPan = 15.9M;
            }

            PLCAisSusp = "FV"; //Siempre es FV
            
// The entry combines the mapped codes, the raw suspension type text, integer conversions of the
// layer and finish level texts, the length and width strings as typed, and fixed PLCSepSusp2,
// PLCTipoSusp2 and Height values that do not depend on the form. The luminarias conversion cannot
// fail here because IsDataValid has already accepted that text with int.TryParse.
var entry = new CalculationEntry
            {
                CType = (int) GalreLia.Shared.ConstructionType.PlafonCorrido,
                PLCCantPan = Convert.ToInt32((cantCapas.Items[cantCapas.SelectedIndex]).ToString()),
                PLCEspPan = PLCEspPan,
                PLCTipoPan = PLCTipoPan,
                PLCTipoSusp = (tipoSuspension.Items[tipoSuspension.SelectedIndex]).ToString(),
                PLCSepSusp = PLCSepSusp,
                PLCAisSusp = PLCAisSusp,
                PLCSepSusp2 = 122,
                PLCTipoSusp2 = "C22",
                longitudePlafone = longitude.Text,
                widthPlafone = width.Text,
                FinishLevel = Convert.ToInt32((finishLevel.Items[finishLevel.SelectedIndex]).ToString()),
                luminariasPlafone = Convert.ToInt32(luminarias.Text),
                Height = "1.2"
            };
            // An empty product list means the calculator found nothing for this combination, so
            // the user is told and stays on the page.
            var result = BCCalculator.Calculate(entry);
            if (result.Products.Count == 0)
            {
                this.DisplayAlert("Lo sentimos", "La combinación seleccionada no es válida. Intente con valores diferentes.", "OK");
                return;
            }

            // The result page receives the same entry together with the returned products, and it
            // is pushed with animation.
            Navigation.PushAsync(new PLRResult(entry, result.Products,false),true);
        }

        /// <summary>
        /// Returns true only when the length, width and luminarias fields are all non-empty and
        /// parse, length and width as decimal and luminarias as int, using the current culture. For
        /// example, "4.5", "3", "6" passes, while "4.5", "3", "6.0" fails on the luminarias value.
        /// </summary>
        bool IsDataValid()
        {
            decimal checkLong = 0;
            decimal checkWidth = 0;
            int checkNumber = 0;
            if (string.IsNullOrEmpty(longitude.Text) || string.IsNullOrEmpty(width.Text) || string.IsNullOrEmpty(luminarias.Text))
            {

                return false;
            }
            else
            { 
                if (decimal.TryParse(longitude.Text, out checkLong) && decimal.TryParse(width.Text, out checkWidth) && int.TryParse(luminarias.Text, out checkNumber))
                { 
                    return true;
                }
                    
                else { return false; }   
            }//end else
        }

		private void espPanel_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Clearing first means the list holds only the panels for the current thickness. The
            // 15.9 list offers the X variants in place of several panels that exist only at 12.7.
            tipoPanel.Items.Clear();
            if ((espPanel.Items[espPanel.SelectedIndex]).ToString().Substring(0, 4) == "12.7")
            {
                tipoPanel.Items.Add("Glass Rey");
                tipoPanel.Items.Add("Permabase");
                tipoPanel.Items.Add("Exterior Rey");
                tipoPanel.Items.Add("Ceiling Rey");
                tipoPanel.Items.Add("Regular");
                tipoPanel.Items.Add("Light Rey");
                tipoPanel.Items.Add("Fire Rey");
                tipoPanel.Items.Add("Fire Rey C");
                tipoPanel.Items.Add("Water Rey");
                tipoPanel.Items.Add("Permabase Flex");
            }

            if ((espPanel.Items[espPanel.SelectedIndex]).ToString().Substring(0, 4) == "15.9")
            {
                tipoPanel.Items.Add("Glass Rey");
                tipoPanel.Items.Add("Exterior Rey X");
                tipoPanel.Items.Add("Regular");
                tipoPanel.Items.Add("Fire Rey X");
                tipoPanel.Items.Add("Fire Rey C");
                tipoPanel.Items.Add("Water Rey X");
            }


            // Selecting the first panel fires tipoPanel_SelectedIndexChanged, which refills the
            // suspension types in turn.
            tipoPanel.SelectedIndex = 0;
        }

		private void tipoPanel_SelectedIndexChanged(object sender, EventArgs e)
		{
            string tipopan = "";
            tipoSuspension.Items.Clear();
            // An index of -1 means no panel is selected, so the refill is skipped and
            // tipoSuspension stays empty.
            if (tipoPanel.SelectedIndex != -1)
            {
				tipopan = (tipoPanel.Items[tipoPanel.SelectedIndex]).ToString();
                // Panels in this first list get CL20 ahead of CL26. The second condition covers
                // every panel name espPanel can offer, so CL26 is always added and the remaining
                // panels get CL26 alone. Because index 0 is selected afterwards, CL20 becomes the
                // default wherever it is present.
                if (tipopan == "Glass Rey" || tipopan=="Permabase" || tipopan=="Permabase Flex" || tipopan== "Exterior Rey" || tipopan == "Exterior Rey X")
                {
                    tipoSuspension.Items.Add("CL20");
                }
                if (tipopan == "Ceiling Rey" || tipopan == "Regular" || tipopan == "Light Rey" || tipopan == "Fire Rey" || tipopan == "Fire Rey X" || tipopan == "Fire Rey C" || tipopan == "Water Rey" || tipopan == "Water Rey X" || tipopan == "Exterior Rey" || tipopan == "Exterior Rey X" || tipopan == "Glass Rey" || tipopan == "Permabase" || tipopan == "Permabase Flex")
                {
                    tipoSuspension.Items.Add("CL26");
                }
                tipoSuspension.SelectedIndex = 0;
            }
		}

		private void tipoSuspension_SelectedIndexChanged(object sender, EventArgs e)
		{
            string espesor = "";
            string tipomater = "";
            sepSuspension.Items.Clear();
            // Spacing options depend on the panel type and the thickness, not on the suspension
            // type, and espPanel is indexed unchecked, so it must have a selection. For example,
            // Regular at 15.9 offers 40.6 and 61, Regular at 12.7 offers only 40.6, and Ceiling
            // Rey at 12.7 offers only 61.
            if (tipoPanel.SelectedIndex != -1) { 
                tipomater = (tipoPanel.Items[tipoPanel.SelectedIndex]).ToString();
                espesor = (espPanel.Items[espPanel.SelectedIndex]).ToString();

                if (tipomater == "Glass Rey" || tipomater == "Permabase" || tipomater== "Permabase Flex" || tipomater == "Exterior Rey")
				{
					if (espesor.Substring(0, 4) == "12.7")
					{
                        sepSuspension.Items.Add("40.6 cm - 16\"");
                    }					
				}
                if (tipomater == "Glass Rey" || tipomater == "Exterior Rey X")
				{
					if (espesor.Substring(0, 4) == "15.9")
					{
                        sepSuspension.Items.Add("61 cm - 24\"");
                    }			
				}
                if (tipomater == "Ceiling Rey")
                {
                    if (espesor.Substring(0, 4) == "12.7")
                    {
                        sepSuspension.Items.Add("61 cm - 24\"");
                    }
                }
                if (tipomater == "Fire Rey")
                {
                    if (espesor.Substring(0, 4) == "12.7")
                    {
                        sepSuspension.Items.Add("40.6 cm - 16\"");
                    }
                }
                if (tipomater == "Regular")
                {
                    if (espesor.Substring(0, 4) == "12.7")
                    {
                        sepSuspension.Items.Add("40.6 cm - 16\"");
                    }
                }
                if (tipomater == "Regular")
                {
                    if (espesor.Substring(0, 4) == "15.9")
                    {
                        sepSuspension.Items.Add("40.6 cm - 16\"");
                        sepSuspension.Items.Add("61 cm - 24\"");
                    }
                }

				// These five panels get both spacings at any thickness.
				if (tipomater == "Light Rey" || tipomater == "Fire Rey X" || tipomater == "Fire Rey C" || tipomater == "Water Rey" || tipomater == "Water Rey X")
				{
                    sepSuspension.Items.Add("40.6 cm - 16\"");
                    sepSuspension.Items.Add("61 cm - 24\"");
                }
                // The first option becomes the default, so 40.6 is chosen whenever both spacings
                // are offered.
                sepSuspension.SelectedIndex = 0;
            }
		}

		async void NivelDeTratamiento_Clicked(object sender, EventArgs e)
		{
			// IsBusy is shared by both help handlers, so further taps are ignored while a popup is
			// being pushed. The flag is cleared once PushPopupAsync completes, not when the dialog
			// closes.
			if (IsBusy)
			{
				return;
			}
			IsBusy = true;

			var page = new HelpDialog("Nivel de Tratamiento",
				"Número de capas de compuesto que recibirá el plafón. Dependerá del acabado final deseado.");

			await this.Navigation.PushPopupAsync(page);

			IsBusy = false;
		}
		
		/// <summary>
		/// Uses the same IsBusy guard and popup pattern as NivelDeTratamiento_Clicked, with a
		/// different help text.
		/// </summary>
		async void CantidadDeCapas_Clicked(object sender, EventArgs e)
		{
			if (IsBusy)
			{
				return;
			}
			IsBusy = true;

			var page = new HelpDialog("Cantidad de Capas de Panel",
				"Número de capas de panel. La cantidad de capas es proporcional a la acústica del plafón y a su resistencia al fuego en caso de elegir panel Fire Rey.");

			await this.Navigation.PushPopupAsync(page);

			IsBusy = false;
		}
    }
}
