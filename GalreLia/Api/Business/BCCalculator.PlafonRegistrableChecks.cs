namespace GalreLia.Api.Business
{
    using System;

    using GalreLia.Shared.ViewModels;

    /// <summary>
    /// Compatibility checks for a ceiling-panel order. Every method returns a status string instead
    /// of throwing, and any exception becomes "ERROR".
    /// </summary>
    public partial class BCCalculator
    {
        /// <summary>
        /// Returns "OK", "Disponible sobre pedido" or "ERROR". All values are compared as exact,
        /// case-sensitive strings, so accents and trailing asterisks must match ("Georgian*" is a
        /// different model from "Georgian").
        /// </summary>
        public static string ValidaDisponibilidadPLRVQ10oV15(CalculationEntry entry)
        {
            string Response = "";

            try
            {
                string dimPlaf;
                string tipoPlaf;
                string modeloPlaf;
                string dimSusp;
                string tipoSusp;

                dimPlaf = entry.PLRDimPlaf;
                tipoPlaf = entry.PLRTipoPlaf;
                modeloPlaf = entry.PLRModeloPlaf;
                dimSusp = entry.PLRDimSusp;
                tipoSusp = entry.PLRTipoSusp;

                // The checks are chained: X-12 falls back to Y-12, Y-12 to Z-12, and Z-12 to
                // AA-12. In each chain the first rejection in that order wins, and AA-12 runs once
                // inside each of these calls.
                string res1 = validaAA12PLR(entry); // PARA AA-12
                string res2 = validaY12PLR(entry); // PARA Y-12
                string res3 = validaX12PLR(entry); // PARA X-12
                string res4 = validaZ12PLR(entry); // PARA Z-12

                // Sizes are accepted with or without spaces ("61x61" or "61 x 61"). The & binds
                // tighter than && and gives the same result here. The T.R. models and Glasliner
                // are matched on panel size alone, whatever the suspension width.
                if (
                   (modeloPlaf == "Cortega" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Dune" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Fine Fissured" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Georgian" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Tundra" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Ultima" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Fissured" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Fissured" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x122" || dimPlaf == "61 x 122")) ||
                   (modeloPlaf == "Georgian*" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Optima*" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "Ultima**" && (dimSusp == "15/16" || dimSusp == "15 / 16") & (dimPlaf == "61x61" || dimPlaf == "61 x 61")) ||
                   (modeloPlaf == "T.R. Estándar" && (dimPlaf == "61x122" || dimPlaf == "61 x 122") ||
                   (modeloPlaf == "T.R. León" && (dimPlaf == "61x122" || dimPlaf == "61 x 122") ||
                   (modeloPlaf == "T.R. Ibiza" && (dimPlaf == "61x122" || dimPlaf == "61 x 122") ||
                   (modeloPlaf == "T.R. Toledo" && (dimPlaf == "61x122" || dimPlaf == "61 x 122") ||
                   modeloPlaf == "Glasliner" && (dimPlaf == "61x61" || dimPlaf == "61 x 61")))))) {
                    Response = "OK";

                }
                else
                if (res1 == "ESPECIFICACIÓN INCORRECTA" || res2 == "SUSPENSIÓN SIN COINCIDENCIAS" || res3 == "TIPO Y MODELO INCOMPATIBLES" || res4 == "DIMENSIÓN DE PLAFÓN NO DISPONIBLE") {
                    // Each result is compared only with the message its own check adds. A res2
                    // that carries a message passed up from Z-12 or AA-12 does not match here.
                    Response = "OK";
                }
                else {
                    Response = "Disponible sobre pedido";
                }

            }
            catch
            {
                // A null entry also ends here, through the property reads above.
                Response = "ERROR";
                return Response;
            }

            return Response;

        }

        /// <summary>
        /// Requires length &gt; 0, width &gt; 0 and height &gt;= 0.15. A fixture count of zero is
        /// allowed. For example, a height of 0.15 passes and 0.149 gives "DATO INVALIDO".
        /// </summary>
        public static string ValidaTipoDatoPLRVQ22oV16(CalculationEntry entry)
        {
            string Response = "";

            try
            {
                decimal Cat_Thermal_Lamp_Width = default(decimal);
                decimal Cat_Thermal_Lamp_AX = default(decimal);
                int cat_Req_Thermal_LNo = 0;

                decimal Cat_Thermal_Lamp_Length = Convert.ToDecimal(entry.longitudePlafone);
                Cat_Thermal_Lamp_Width = Convert.ToDecimal(entry.widthPlafone);
                Cat_Thermal_Lamp_AX = Convert.ToDecimal(entry.Height);
                cat_Req_Thermal_LNo = entry.luminariasPlafone;


                if (Cat_Thermal_Lamp_Length > 0 && Cat_Thermal_Lamp_Width > 0 && Cat_Thermal_Lamp_AX >= 0.15M && cat_Req_Thermal_LNo >= 0)
                {
                    Response = "OK";
                }
                else
                {
                    Response = "DATO INVALIDO";
                }

            }
            catch
            {
                // A value that cannot be converted gives "ERROR", not "DATO INVALIDO".
                Response = "ERROR";
                return Response;
            }

            return Response;

        }

        /// <summary>
        /// AA-12 returns "ESPECIFICACIÓN INCORRECTA" or "OK" and is the end of the chain.
        /// </summary>
        public static string validaAA12PLR(CalculationEntry entry)
        {
            string Response = "";

            try
            {
                string dimPlaf;
                string tipoPlaf;
                string modeloPlaf;
                string dimSusp;
                string tipoSusp;

                dimPlaf = entry.PLRDimPlaf;
                tipoPlaf = entry.PLRTipoPlaf;
                modeloPlaf = entry.PLRModeloPlaf;
                dimSusp = entry.PLRDimSusp;
                tipoSusp = entry.PLRTipoSusp;

                // Fine Fissured and Georgian are rejected at 61 x 122 with any suspension.
                // Fissured is rejected only at 61 x 122 together with a 9/16 width or a Suprafine,
                // Silhouette or Interlude type. Tundra is rejected only at 61 x 122 together with
                // a 9/16 width. A Clean Room suspension is rejected under any model except Clean
                // Room.
                if (
                    (modeloPlaf == "Cortega" && (dimPlaf == "61 x 122" || dimPlaf == "61x122" || dimSusp=="9 / 16" || dimSusp == "9/16" || tipoSusp=="Suprafine"
                        || tipoSusp=="Silhouette" || tipoSusp=="Interlude")) ||
                    (modeloPlaf == "Clean Room" && (dimSusp == "9 / 16" || dimSusp  == "9/16" || tipoSusp == "Suprafine" 
                        || tipoSusp == "Silhouette" || tipoSusp == "Interlude")) ||
                    (modeloPlaf == "Fine Fissured" && (dimPlaf == "61 x 122" || dimPlaf == "61x122")) ||
                    (modeloPlaf == "Fissured" && ((dimPlaf == "61 x 122" || dimPlaf == "61x122") && (dimSusp == "9 / 16" || dimSusp=="9/16" || tipoSusp=="Suprafine" 
                        || tipoSusp=="Silhouette" || tipoSusp=="Interlude"))) ||
                    (modeloPlaf == "Georgian" && (dimPlaf == "61 x 122" || dimPlaf == "61x122")) ||
                    (modeloPlaf == "Tundra" && ((dimPlaf == "61 x 122" || dimPlaf == "61x122") && (dimSusp == "9 / 16" || dimSusp=="9/16"))) ||
                    (tipoSusp=="Clean Room" && modeloPlaf != "Clean Room"))
                {
                    Response = "ESPECIFICACIÓN INCORRECTA"; // AA-12
                }
                else
                {
                    Response = "OK";
                }

            }
            catch
            {
                Response = "ERROR";
                return Response;
            }

            return Response;

        }

        /// <summary>
        /// Y-12 returns its own message or, if it does not reject, whatever Z-12 returned.
        /// </summary>
        public static string validaY12PLR(CalculationEntry entry)
        {
            string Response = "";

            // This is called outside the try, but Z-12 catches its own exceptions and reports them
            // as "ERROR".
            string resZ = validaZ12PLR(entry);

            try
            {
                string dimPlaf;
                string tipoPlaf;
                string modeloPlaf;
                string dimSusp;
                string tipoSusp;

                dimPlaf = entry.PLRDimPlaf;
                tipoPlaf = entry.PLRTipoPlaf;
                modeloPlaf = entry.PLRModeloPlaf;
                dimSusp = entry.PLRDimSusp;
                tipoSusp = entry.PLRTipoSusp;

                // Because && binds tighter than ||, the Clean Room model is rejected with a 9/16
                // width or with any suspension type other than Clean Room. The 9/16 with Prelude
                // case stands on its own.
                if (
                ((dimSusp == "15 / 16" || dimSusp == "15/16") && (tipoSusp=="Suprafine" || tipoSusp == "Silhouette" || tipoSusp == "Interlude")) ||
                (((dimSusp == "9 / 16" || dimSusp == "9/16")  && tipoSusp == "Prelude") || modeloPlaf == "Clean Room" 
                && (dimSusp == "9 / 16" || dimSusp == "9/16" || tipoSusp != "Clean Room")))
                {
                    Response = "SUSPENSIÓN SIN COINCIDENCIAS"; //Y-12 O V16
                }
                else
                {
                    Response = resZ;
                }



            }
            catch
            {
                Response = "ERROR";
                return Response;
            }

            return Response;

        }

        /// <summary>
        /// X-12 rejects listed type and model pairs. If it does not reject, it passes on Y-12's
        /// result.
        /// </summary>
        public static string validaX12PLR(CalculationEntry entry)
        {
            string Response = "";

            string resY = validaY12PLR(entry);

            try
            {
                string dimPlaf;
                string tipoPlaf;
                string modeloPlaf;
                string dimSusp;
                string tipoSusp;

                dimPlaf = entry.PLRDimPlaf;
                tipoPlaf = entry.PLRTipoPlaf;
                modeloPlaf = entry.PLRModeloPlaf;
                dimSusp = entry.PLRDimSusp;
                tipoSusp = entry.PLRTipoSusp;

                if ((tipoPlaf=="Básicos" && (modeloPlaf=="Ultima*" || modeloPlaf == "Ultima**" || modeloPlaf == "Ultima" || modeloPlaf == "Dune" || modeloPlaf == "Fine Fissured" || modeloPlaf == "Georgian*"
                || modeloPlaf == "Optima*" || modeloPlaf == "Tundra" || modeloPlaf == "Clean Room" || modeloPlaf == "Optima" || modeloPlaf == "Georgian" || modeloPlaf == "Glasliner")) ||
                (tipoPlaf == "Acústicos" && (modeloPlaf == "Cortega" || modeloPlaf == "Glasliner" || modeloPlaf == "Clean Room" || modeloPlaf == "Georgian" || modeloPlaf == "Ultima"
                || modeloPlaf == "Optima" || modeloPlaf == "T.R. Estándar" || modeloPlaf == "T.R. Ibiza" || modeloPlaf == "T.R. León" || modeloPlaf == "T.R. Toledo")) ||
                (tipoPlaf == "C. Limpios" && (modeloPlaf == "Ultima*" || modeloPlaf == "Ultima**" || modeloPlaf == "Ultima" || modeloPlaf == "Dune" || modeloPlaf == "Fine Fissured" || modeloPlaf == "Georgian*"
                || modeloPlaf == "Optima*" || modeloPlaf == "Tundra" || modeloPlaf == "Optima*" || modeloPlaf == "Georgian" || modeloPlaf == "T.R. Estándar" || modeloPlaf == "T.R. Ibiza"
                || modeloPlaf == "T.R. León" || modeloPlaf == "T.R. Toledo")) || (tipoPlaf == "R. Humedad" && (modeloPlaf == "Ultima*" || modeloPlaf == "Ultima**" || modeloPlaf == "Georgian" || modeloPlaf == "Tundra" || modeloPlaf == "Optima*" || modeloPlaf == "Glasliner"
                || modeloPlaf == "Cortega" || modeloPlaf == "Fissured" || modeloPlaf == "T.R. Estándar" || modeloPlaf == "T.R. Ibiza" || modeloPlaf == "T.R. León" || modeloPlaf == "T.R. Toledo")))
                {
                    Response = "TIPO Y MODELO INCOMPATIBLES";
                }
                else
                {
                    Response = resY;
                }



            }
            catch
            {
                Response = "ERROR";
                return Response;
            }

            return Response;

        }

        /// <summary>
        /// Z-12 rejects T.R. models at 61 x 61, and Cortega, Georgian, Georgian* and Fine Fissured
        /// at 61 x 122. If it does not reject, it passes on AA-12's result.
        /// </summary>
        public static string validaZ12PLR(CalculationEntry entry)
        {
            string Response = "";

            string resAA = validaAA12PLR(entry);

            try
            {
                string dimPlaf;
                string tipoPlaf;
                string modeloPlaf;
                string dimSusp;
                string tipoSusp;

                dimPlaf = entry.PLRDimPlaf;
                tipoPlaf = entry.PLRTipoPlaf;
                modeloPlaf = entry.PLRModeloPlaf;
                dimSusp = entry.PLRDimSusp;
                tipoSusp = entry.PLRTipoSusp;

                if ((dimPlaf == "61x61"|| dimPlaf == "61 x 61") &&(modeloPlaf == "T.R. Estándar" || modeloPlaf == "T.R. Ibiza" || modeloPlaf == "T.R. León" || modeloPlaf == "T.R. Toledo") || 
                    ((dimPlaf == "61x122" || dimPlaf=="61 x 122") && (modeloPlaf == "Cortega" || modeloPlaf == "Georgian" || modeloPlaf == "Fine Fissured" || modeloPlaf == "Georgian*")))
                {
                    Response = "DIMENSIÓN DE PLAFÓN NO DISPONIBLE"; //Z-12
                } else
                {
                    Response = resAA;
                }

            }
            catch
            {
                Response = "ERROR";
                return Response;
            }

            return Response;


        }

    }

}
