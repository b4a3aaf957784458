/*
 * Holds the inputs of one saved calculation as a flat SQLite-attributed record keyed by the string
 * GUID. One shape covers every construction kind: the columns are grouped by the trailing markers
 * and section comments. Naming, creation time, email and export settings sit alongside the groups.
 */
using System;
using SQLite;

namespace GalreLia.Shared.ViewModels
{
    public class CalculationEntry
    {
       
        /// <summary>
        /// GUID is the primary key, so each row needs a unique value set before storing; as a
        /// string key it is not generated automatically.
        /// </summary>
        [PrimaryKey]
        public string GUID { get; set; }

        public string AreaName { get; set; }
        /// <summary>
        /// Height and length are strings, so any arithmetic must parse them first, and text that is
        /// not a number is stored unchanged.
        /// </summary>
        public string WallHeight { get; set; }
        public string WallLongitude { get; set; }
        public int FinishLevel { get; set; }
        public int Aristas { get; set; }
        public int DoorCount { get; set; }
        public int WindowCount { get; set; }
        public string SolidBlocks { get; set; }
        public string BlockSeparation { get; set; }
        public int CType { get; set; }



        //Plafon Corrido/Reticular
        public string widthPlafone { get; set; }
        public string longitudePlafone { get; set; }
        public int luminariasPlafone { get; set; }
        public string Height { get; set; }

        //Panels
        public int MICantP1 { get; set; }//PL
        public decimal MIEspP1 { get; set; }//PL
        public string MITipoP1 { get; set; }//PL
        public int MICantB { get; set; }//PM/PL
        public string MITipoB { get; set; }//PM/PL
        public decimal MISepB { get; set; }//PM/PL
        public string MIAisB { get; set; }//PM/PL
        public int MICantP2 { get; set; }//PM
        public decimal MIEspP2 { get; set; }//PM
        public string MITipoP2 { get; set; }//PM
        public int PLCCantPan { get; set; }//PC/PR
        public int PLCCantSusp { get; set; }//PC/PR
        public decimal PLCEspPan { get; set; }//PC/PR
        public string PLCTipoPan { get; set; }//PC/PR
        public string PLCTipoSusp { get; set; }//PC
        public decimal PLCSepSusp { get; set; }//PC
        public string PLCAisSusp { get; set; }//PC
        public string PLCTipoSusp2 { get; set; }//PR
        /// <summary>
        /// Unlike PLCSepSusp, this separation is an int, so a fractional value cannot be kept.
        /// </summary>
        public int PLCSepSusp2 { get; set; }//PR

        //Plafond Dimensions
        public string PLRDimPlaf { get; set; }//PR
        public string PLRTipoPlaf { get; set; }//PR
        public string PLRModeloPlaf { get; set; }//PR
        public string PLRDimSusp { get; set; }//PR
        public string PLRTipoSusp { get; set; }//PR

        //Fachade
        public string MFTipoEstFach { get; set; }//MF
        public string MFPanelFach { get; set; }//MF
        public string MFSistFach { get; set; }//MF
        public string MFTipoPostFach { get; set; }//MF
        public decimal MFSepFach { get; set; }//MF
        public string MFPostMedEntFach { get; set; }//MF
        public string MFCuantificarCF { get; set; }//MF
        public int MFCantPanCF { get; set; }//MF
        public decimal MFEspPanCF { get; set; }//MF
        public string MFTipPanCF { get; set; }//MF
        public int MFCantBasCF { get; set; }//MF
        public string MFTipBasCF { get; set; }//MF
        public decimal MFSepBasCF { get; set; }//MF
        public string MFAisCF { get; set; }//MF
        public string MFHeightF { get; set; }//MF
        public string MFLongitudF { get; set; }//MF
        public string MFHeightPisosF { get; set; }//MF
        public string MFTipoJunta { get; set; }//MF
        public int MFWindows { get; set; }//MF
        public decimal MFDimensionIzq { get; set; }//MF
        public decimal MFDimensionDer { get; set; }//MF

        public DateTime CreatedOn { get; set; }
        public string CalculationName { get; set; }
        public string Email { get; set; }

        //ExportOptions
        public int PDF { get; set; }
        public int Excel { get; set; }
        public int Mail { get; set; }

        //ADPanel
        public decimal ADPLongitud { get; set; }
        public decimal ADPAltura { get; set; }
        public string ADPTipoPanel { get; set; }
        public string ADPPresentacion { get; set; }
        public decimal ADPEsp { get; set; }
    }
}
