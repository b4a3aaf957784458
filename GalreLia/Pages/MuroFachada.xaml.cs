/*
 * Collects facade-wall inputs, keeps the dependent pickers filled as choices change, validates
 * them, converts labels into calculator codes and runs the calculation. Choosing a system refills
 * the panel list, and setting its first item refills the spacing list. Typing a floor height
 * replaces the post-type list with one matching option. On Calculate, IsDataValid must pass before
 * any picker item is read. The built CalculationEntry then goes to BCCalculator.Calculate, and the
 * page either pushes PLRResult or shows an alert. The two help handlers open popup dialogs and use
 * IsBusy so a repeated tap is ignored.
 */
using System;
using System.Globalization;
using GalreLia.Api.Business;
using GalreLia.Styles;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalreLia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MuroFachada : ContentPage
    {
        /// <summary>
        /// Becomes true once the page first appears and is not reset afterwards.
        /// </summary>
        bool IsLoaded = false;
        public MuroFachada()
        {
            // Assigned before InitializeComponent so that styles referenced from the XAML can be
            // resolved while it loads.
            Resources = new GlobalStyles().Resources;
            InitializeComponent();
            // An empty title keeps this page's name off the back button of pages pushed on top of
            // it.
            NavigationPage.SetBackButtonTitle(this, "");
            btnCalculate.Clicked += BtnCalculate_Clicked;
            panelFach.HeightRequest = tipEstFach.Height;
            // These handlers form the cascade: system to panel list to spacing list, and
            // floor-height text to post-type list.
            panelFach.SelectedIndexChanged += panelFach_SelectedIndexChanged;
            sistFach.SelectedIndexChanged += sistFach_SelectedIndexChanged;
            heightPisosF.TextChanged += Altura_Changed;
            
            NavigationPage.SetBackButtonTitle(this, string.Empty);
            tipEstFach.IgnoreCenterText = true;
            panelFach.IgnoreCenterText = true;
            tipoPostFach.IgnoreCenterText = true;
            sepFach.IgnoreCenterText = true;

            // Only on Android do the two dimension pickers get a fixed height of 40.
            if (Device.OS == TargetPlatform.Android)
            {
                dimensionDer.HeightRequest = dimensionIzq.HeightRequest = 40;
            }

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsLoaded = true;
        }

        void BtnCalculate_Clicked(object sender, EventArgs e)
        {
            // Validation must come first, because the code below indexes Items with SelectedIndex
            // and calls Convert.ToInt32 on the window text, and both would throw on -1 or on
            // non-numeric text.
            if (!IsDataValid())
            {
                DisplayAlert("Lo sentimos", "Datos de entrada erroneos", "OK");
                return;
            }

            // Each string receives the code the calculator expects. Any panel label not matched
            // below leaves PanelFach empty.
            string PanelFach = "";
            string PostMedEntFach = "";
            string CuantificarCF = "";
            string TipPanCF = "";
            string AislamientoCF = "";
            string TipoJuntaCF = "";
            ////Espacio de conversion de strings a decimales y viceversa
            decimal distanciaConvert = 0;

            //Palabra Panel Fachada (parametro para @PanelFachada en PL)
            if (panelFach.Items[panelFach.SelectedIndex].ToString() == "Glass Rey")
                PanelFach = "Dens Glass";
            if (panelFach.Items[panelFach.SelectedIndex].ToString() == "Permabase")
                PanelFach = "Permabase";
            // Permabase Flex is sent abbreviated as PBF, and the two Exterior Rey labels map to
            // the longer C and X names.
            if (panelFach.Items[panelFach.SelectedIndex].ToString() == "Permabase Flex")
                PanelFach = "PBF";
            if (panelFach.Items[panelFach.SelectedIndex].ToString() == "Exterior Rey")
                PanelFach = "Resistente al Exterior C";
            if (panelFach.Items[panelFach.SelectedIndex].ToString() == "Exterior Rey X")
                PanelFach = "Resistente al Exterior X";

            //Palabra Postura Metal Entrecruzada Fachada(parametro para @PostMedEntFach en PL)
            if (postMedEntFach.Items[postMedEntFach.SelectedIndex].ToString() == "Si")
                PostMedEntFach = "SI";
            else
                PostMedEntFach = "NO";

            //Palabra Cuantificar Carcaza Fachada(parametro para @CuantificarCF)
            if (cuantificarCF.Items[cuantificarCF.SelectedIndex].ToString() == "Si")
                CuantificarCF = "SI";
            else
                CuantificarCF = "NO";

            //Palabra Tipo de Panel Carcaza Fachada(parametro para @TipPanCF)
            TipPanCF = "R";

            //Palabra Aislamiento Carcaza(parametro para @AisCF)
            AislamientoCF = "FV";

            //Palabra Tipo de Junta Fachada(parametro para @TipoJuntaCF)
            TipoJuntaCF = "VISIBLE";

            //Palabra Separacion de Apoyo Carcaza(parametro para @SepBasCF)
            if (sepFach.Items[sepFach.SelectedIndex].ToString().Substring(0, 4) == "30.5")
                distanciaConvert = 30.48M;
            // Spacing labels are matched by their prefix. "30.5 cm - 12\"" sends 30.48, "40.6 cm -
            // 16\"" sends 40.6, and "61 cm - 24\"" sends 61. If none match, the value stays 0.
            if (sepFach.Items[sepFach.SelectedIndex].ToString().Substring(0, 4) == "40.6")
                distanciaConvert = 40.6M;
            // Only two characters are compared here: the first four of the 61 label are "61 c", so
            // it never matches the four-character checks above.
            if (sepFach.Items[sepFach.SelectedIndex].ToString().Substring(0, 2) == "61")
                distanciaConvert = 61M;

            //MuroFachada toma en cuenta Derecha e Izquierda como sentidos opuestos, no norte-sur.
            Shared.ViewModels.CalculationEntry Entrada = new Shared.ViewModels.CalculationEntry
            {
                CType = (int) Shared.ConstructionType.MuroFachada,
                MFTipoEstFach = tipEstFach.Items[tipEstFach.SelectedIndex].ToString(),
                MFPanelFach = PanelFach,
                MFSistFach = sistFach.Items[sistFach.SelectedIndex].ToString(),
                MFTipoPostFach = tipoPostFach.Items[tipoPostFach.SelectedIndex].ToString(),
                MFSepFach = distanciaConvert,
                MFPostMedEntFach = PostMedEntFach,
                MFCuantificarCF = CuantificarCF,
                MFCantPanCF = 1,
                MFEspPanCF = 12.7M,
                MFTipPanCF = TipPanCF,
                MFCantBasCF = 1,
                MFTipBasCF ="920PM26",
                MFSepBasCF = 61M,
                MFAisCF = AislamientoCF,
                MFHeightF = heightF.Text,
                MFLongitudF = longitudF.Text,
                MFHeightPisosF = heightPisosF.Text,
                MFTipoJunta = TipoJuntaCF,
                MFWindows = Convert.ToInt32(windows.Text),
                MFDimensionIzq = Convert.ToDecimal(dimensionIzq.Items[dimensionIzq.SelectedIndex].ToString(), CultureInfo.InvariantCulture),
                MFDimensionDer = Convert.ToDecimal(dimensionDer.Items[dimensionDer.SelectedIndex].ToString(), CultureInfo.InvariantCulture)
            };

            // The entry combines picker values, the mapped codes above and fixed values, such as
            // one panel of thickness 12.7 and a base spacing of 61. Height, length and floor
            // height are passed as raw text. The window count and both dimensions are converted,
            // and the dimensions use the invariant culture, so they are read with a '.' decimal
            // point.
            Shared.ViewModels.CalculationResult Resultado = Api.Business.BCCalculator.Calculate(Entrada);

            // An empty product list is how the calculator reports an unusable combination.
            if (Resultado.Products.Count == 0)
            {
                DisplayAlert("Lo sentimos", "La combinación seleccionada no es válida. Intente con valores diferentes.", "OK");
                return;
            }

            if (Resultado.Products.Count > 0)
            {
                // A first product whose GUID is "error" is treated as an error report, and its
                // Name is shown as the message.
                if (Resultado.Products[0].GUID == "error")
                {
                    DisplayAlert("Lo sentimos", Resultado.Products[0].Name, "OK");
                    return;
                }

                // Both the entry and the product list are passed to the result page.
                Navigation.PushAsync(new PLRResult(Entrada, Resultado.Products, false), true);
            }
        }


        /// <summary>
        /// Returns true only when all four text fields are filled, all nine pickers have a
        /// selection, the numbers parse, the floor height is at least 2 and the wall height is at
        /// least the floor height.
        /// </summary>
        bool IsDataValid()
        {
            bool isHeightValid = false;
            bool isFloorHeightValid = false;
            decimal height= 0;
            decimal longitude= 0;
            decimal floorHeight = 0;
            int windowCount = 0;

            // A SelectedIndex of -1 means nothing has been picked.
            if (string.IsNullOrEmpty(heightF.Text) ||
                string.IsNullOrEmpty(longitudF.Text) ||
                string.IsNullOrEmpty(heightPisosF.Text) ||
                string.IsNullOrEmpty(windows.Text) ||

                tipEstFach.SelectedIndex == -1 ||
                panelFach.SelectedIndex == -1 ||
                sistFach.SelectedIndex == -1 ||
                tipoPostFach.SelectedIndex == -1 ||
                sepFach.SelectedIndex == -1 ||
                postMedEntFach.SelectedIndex == -1 ||
                cuantificarCF.SelectedIndex == -1 ||
                dimensionIzq.SelectedIndex == -1 ||
                dimensionDer.SelectedIndex == -1)
                return false;
            else
            {
                // A missing selection or empty text fails earlier. Here the wall height, the length
                // and the floor height must parse as decimals, and the window count must parse as
                // an integer.
                isHeightValid = decimal.TryParse(heightF.Text, out height);
                bool isLongitudeValid = decimal.TryParse(longitudF.Text, out longitude);
                isFloorHeightValid = decimal.TryParse(heightPisosF.Text, out floorHeight);

                // TryParse without a culture uses the device's current culture. int.TryParse
                // rejects a fractional count such as "2.5".
                bool isWindowCountValid = int.TryParse(windows.Text, out windowCount);

                if (isHeightValid && isFloorHeightValid && isLongitudeValid && isWindowCountValid)
                {
                    // For example, a floor height of 3 and a wall height of 9 pass. A floor height
                    // of 1.8 fails, and so does a wall height of 2.5 with a floor height of 3.
                    if (floorHeight >= 2 && height >= floorHeight)
                    { return true; }
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Runs on every text change of the floor-height field. Text that is blank or does not
        /// parse as a double leaves the post-type list untouched.
        /// </summary>
        void Altura_Changed(object sender, EventArgs e)
        {
            double floorHeight = 0;

            if (!string.IsNullOrWhiteSpace(heightPisosF.Text) && double.TryParse(heightPisosF.Text, out floorHeight))
            {
                    // Clearing first ensures that only the one option added below remains.
                    tipoPostFach.Items.Clear();
                // The bands do not overlap: up to 1.5 gives 410PF20, above 1.5 up to 2.6 gives
                // 635PF20, above 2.6 up to 3.2 gives 920PF20, above 3.2 up to 4.0 gives 1524PF20,
                // and above 4.0 gives 1524PV20. For example, 2.8 falls in the third band and gives
                // 920PF20.
                if (floorHeight <= 1.5)
                    tipoPostFach.Items.Add("410PF20");

                if (floorHeight > 1.5 && floorHeight <= 2.6)
                    tipoPostFach.Items.Add("635PF20");

                if (floorHeight > 2.6 && floorHeight <= 3.2)
                    tipoPostFach.Items.Add("920PF20");

                if (floorHeight > 3.2 && floorHeight <= 4.0)
                    tipoPostFach.Items.Add("1524PF20");

                if (floorHeight > 4.0)
                    tipoPostFach.Items.Add("1524PV20");
                // Auto-selects the added option so the user does not have to pick it.
                tipoPostFach.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Rebuilds the panel list for the chosen system. DEFS offers four panels, and EIFS offers
        /// the same four plus "Exterior Rey".
        /// </summary>
        void sistFach_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelFach.Items.Clear();
            sepFach.Items.Clear();
            string SystemFach = sistFach.Items[sistFach.SelectedIndex].ToString();

            if (SystemFach == "DEFS")
            {
                panelFach.Items.Add("Glass Rey");
                panelFach.Items.Add("Permabase");
                panelFach.Items.Add("Permabase Flex");
                panelFach.Items.Add("Exterior Rey X");
            }

            if (SystemFach == "EIFS")
            {
                panelFach.Items.Add("Glass Rey");
                panelFach.Items.Add("Permabase");
                panelFach.Items.Add("Permabase Flex");
                panelFach.Items.Add("Exterior Rey");
                panelFach.Items.Add("Exterior Rey X");
            }
            // Setting the index raises panelFach_SelectedIndexChanged, which fills the spacing
            // list for the first panel.
            panelFach.SelectedIndex = 0;
        }


        /// <summary>
        /// Glass Rey and Exterior Rey X allow spacings of 30.5, 40.6 and 61. The other panels allow
        /// only 30.5 and 40.6. These labels must keep the prefixes that BtnCalculate_Clicked
        /// matches.
        /// </summary>
        void panelFach_SelectedIndexChanged(object sender, EventArgs e)
        {
           sepFach.Items.Clear();
           // Clearing the panel items can leave no selection, so the handler can run with -1 and
           // must not index Items then.
           if (panelFach.SelectedIndex != -1)
           {
               string panelfachLoc = panelFach.Items[panelFach.SelectedIndex].ToString();

               if (panelfachLoc == "Glass Rey")
               {
                   sepFach.Items.Add("30.5 cm - 12\"");
                   sepFach.Items.Add("40.6 cm - 16\"");
                   sepFach.Items.Add("61 cm - 24\"");
               }
               if (panelfachLoc == "Permabase")
               {
                   sepFach.Items.Add("30.5 cm - 12\"");
                   sepFach.Items.Add("40.6 cm - 16\"");
               }
               if (panelfachLoc == "Permabase Flex")
               {
                   sepFach.Items.Add("30.5 cm - 12\"");
                   sepFach.Items.Add("40.6 cm - 16\"");
               }
               if (panelfachLoc == "Exterior Rey")
               {
                   sepFach.Items.Add("30.5 cm - 12\"");
                   sepFach.Items.Add("40.6 cm - 16\"");
               }
               if (panelfachLoc == "Exterior Rey X")
               {
                   sepFach.Items.Add("30.5 cm - 12\"");
                   sepFach.Items.Add("40.6 cm - 16\"");
                   sepFach.Items.Add("61 cm - 24\"");
               }
               // Preselects the smallest spacing.
               sepFach.SelectedIndex = 0;
           }
        }
        /// <summary>
        /// IsBusy stays true while the popup push is awaited, so a second tap during that time
        /// returns early.
        /// </summary>
        private async void SistemaAEmplear_Clicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            await Navigation.PushPopupAsync(new Dialogs.HelpDialog("Sistema a Emplear", "DEFS por sus siglas en inglés Direct" +
                      "Applied Exterior FinishSystem,el acabado final se aplica sobre el panel de sustrato previamente tratado." +
                      "EIFS Exterior Insulation and FinishSystem, al panel de sustrato se adiciona una capa de panel EPS de alta densidad como aislamiento, el cual recibe el acabado final."), true);
            IsBusy = false;
        }

        /// <summary>
        /// Uses the same IsBusy guard as SistemaAEmplear_Clicked.
        /// </summary>
        private async void TipoDeEstructura_Clicked(object sender, EventArgs e)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            await Navigation.PushPopupAsync(new Dialogs.HelpDialog("Tipo de Estructura", "Muro tapón, significa que la estructura " +
                      "metálica se apoyará por dentro del paño de fachada entre cada losa. Muro cortina, significa que la estructura de postes tendrá continuidad a todo lo alto de la construcción, debido a que esta se sujeta por el borde exterior de los entrepisos."), true);
            IsBusy = false;
        }
    }
}
