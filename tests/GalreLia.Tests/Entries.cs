/*
 * Builds the CalculationEntry that each form test expects its filled form to produce, one for each
 * construction type from 1 to 5. Forms.AssertShows runs BCCalculator on this entry and compares
 * the products with the rows on the result page. Every field here must therefore match what the
 * matching fill helper picks or types, or what the form leaves at its own default.
 */
using GalreLia.Shared.ViewModels;

namespace GalreLia.Tests
{
	/// <summary>
	/// Valid entries for each construction type, as the forms build them.
	/// </summary>
	public static class Entries
	{
		/// <summary>
		/// Any cType other than 1 to 4 falls to the default branch and returns a type 5 entry, so
		/// For (5) and For (0) give equal entries.
		/// </summary>
		public static CalculationEntry For (int cType)
		{
			switch (cType) {
			case 1:
				// Height and longitude are strings holding the typed text.
				// FormsReadTheirOwnValuesInACommaCulture changes WallHeight to a comma variant of
				// this entry.
				return new CalculationEntry {
					CType = 1, MICantP1 = 1, MIEspP1 = 12.7m, MITipoP1 = "R", MICantB = 1, MITipoB = "410PM26",
					MISepB = 30.48m, MIAisB = "FV", MICantP2 = 1, MIEspP2 = 12.7m, MITipoP2 = "R",
					WallHeight = "2.4", WallLongitude = "3", FinishLevel = 0, Aristas = 0, DoorCount = 0,
					WindowCount = 0, SolidBlocks = "SI", BlockSeparation = "1/2"
				};
			// The suspension types, spacings and Height in this entry are never picked by the
			// test, so they must equal the form's defaults.
			case 2:
				return new CalculationEntry {
					CType = 2, PLCCantPan = 1, PLCEspPan = 12.7m, PLCTipoPan = "R", PLCTipoSusp = "CL26",
					PLCSepSusp = 40.6m, PLCAisSusp = "FV", PLCSepSusp2 = 122, PLCTipoSusp2 = "C22",
					longitudePlafone = "4", widthPlafone = "3", FinishLevel = 0, luminariasPlafone = 0, Height = "1.2"
				};
			case 3:
				return new CalculationEntry {
					CType = 3, longitudePlafone = "4", widthPlafone = "3", luminariasPlafone = 0, Height = "1.2",
					PLRDimPlaf = "61 x 122", PLRTipoPlaf = "Acústicos", PLRModeloPlaf = "Dune",
					PLRDimSusp = "15 / 16", PLRTipoSusp = "Prelude"
				};
			case 4:
				return new CalculationEntry {
					CType = 4, MFTipoEstFach = "Muro Tapón", MFPanelFach = "Dens Glass", MFSistFach = "DEFS",
					MFTipoPostFach = "920PF20", MFSepFach = 30.48m, MFPostMedEntFach = "SI", MFCuantificarCF = "SI",
					MFCantPanCF = 1, MFEspPanCF = 12.7m, MFTipPanCF = "R", MFCantBasCF = 1, MFTipBasCF = "920PM26",
					MFSepBasCF = 61, MFAisCF = "FV", MFHeightF = "6", MFLongitudF = "10", MFHeightPisosF = "3",
					MFTipoJunta = "VISIBLE", MFWindows = 0, MFDimensionIzq = 0.5m, MFDimensionDer = 0.5m
				};
			// Type 5 is the entry that ADPanel produces, which Forms.FillADPanel and the
			// saved-calculation tests rely on.
			default:
				return new CalculationEntry {
					CType = 5, ADPTipoPanel = "NO", ADPPresentacion = "Bulto", ADPAltura = 2.4m, ADPLongitud = 3,
					ADPEsp = 1, DoorCount = 0, WindowCount = 0
				};
			}
		}
	}
}
