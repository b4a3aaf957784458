/*
 * Validates input for an AD panel job and a suspended-ceiling (PCI) job, and turns the AD panel
 * input into a material list. The Valida* methods each read fields from a CalculationEntry and
 * return a status string. "OK" means the input passed, and other text names the failure; a caught
 * exception becomes an invalid-data string. calculateADP derives an area from length times height
 * and builds one PRProduct line per material. Each quantity is rounded up, multiplied by 1.03 and
 * floored, and zero quantities are dropped. No state is shared between methods; each works only
 * from the entry it is given.
 */
using System;
using System.Collections.Generic;
using GalreLia.Shared.ViewModels;
using GalreLia.Shared;
using Newtonsoft.Json;
using System.Net.Http;

namespace GalreLia.Api.Business
{
    public partial class BCCalculator
    {


        /// <summary>
        /// Returns "OK" only when the panel type is exactly "NO" and the presentation is exactly
        /// "Bulto" or "Premezclado". String == is case-sensitive, so "bulto" fails. Any other panel
        /// type, null included, gives "DATO INVALIDO".
        /// </summary>
        public static string ValidaCombinacionesADP(CalculationEntry entry)
        {
            string validacion = "";

            try
            {
                string strTipo = "";
                string strPresentacion = "";

                strTipo= entry.ADPTipoPanel;
                strPresentacion = entry.ADPPresentacion;

                //AD PANEL solo con presentacion BULTO y PREMEZCLADO
                if (strTipo == "NO")
                {
                    if (strPresentacion == "Bulto" || strPresentacion == "Premezclado")
                        validacion = "OK";
                    else
                        validacion = "DATO INVALIDO";
                }
                else
                {
                    validacion = "DATO INVALIDO";
                }

            }
            catch
            {
                validacion = "DATO INVALIDO";
                return validacion;
            }

            return validacion;
        }


        /// <summary>
        /// Requires height, length and thickness to be strictly positive and door and window counts
        /// to be zero or more. Checks run in that order, and the first failure returns "DATO
        /// INVALIDO" at once.
        /// </summary>
        public static string ValidaIngresoADP(CalculationEntry entry)
        {
            string validacion = "";

            try
            {
                decimal decLong;
                decimal decAlt;
                decimal decEsp;

                int intCantPuer;
                int intCantVent;

                decLong = 0;
                decAlt = 0;
                decEsp = 0;

                intCantPuer = 0;
                intCantVent = 0;

                //########## ReCast ############
                decLong = entry.ADPLongitud;
                decAlt = entry.ADPAltura;
                decEsp = entry.ADPEsp;
                intCantPuer = entry.DoorCount;
                intCantVent = entry.WindowCount;

                //## VALIDA    
                if (decAlt > 0)
                {
                    validacion = "OK";
                }
                else
                {
                    return "DATO INVALIDO";
                }

                if (decLong > 0)
                {
                    validacion = "OK";
                }
                else
                {
                    return "DATO INVALIDO";
                }

                if (decEsp > 0)
                {
                    validacion = "OK";
                }
                else
                {
                    return "DATO INVALIDO";
                }

                if (intCantPuer >= 0)
                {
                    validacion = "OK";
                }
                else
                {
                    return "DATO INVALIDO";
                }
                if (intCantVent >= 0)
                {
                    validacion = "OK";
                }
                else
                {
                    return "DATO INVALIDO";
                }
                //################################

            }
            catch
            {
                validacion = "DATO INVALIDO";
                return validacion;
            }

            return validacion;
        }


        /// <summary>
        /// Does no validation of its own. A negative area yields negative counts, which the &gt; 0
        /// checks then drop. With a zero area every quantity is zero, and the returned list is
        /// empty.
        /// </summary>
        public static List<PRProduct> calculateADP(CalculationEntry entry)
        {
            // Instance of object PRProduct
            PRProduct cedIProd = new PRProduct();

            // Instance object 
            List<PRProduct> lstCedProd = new List<PRProduct>();

            decimal decLong;
            decimal decAlt;
            string strPresentacion;
            decimal decMts2;
            int intCantLis;
            decimal decAux;
            int intCantAux;

            decLong = 0;
            decAlt = 0;
            strPresentacion="";
            decMts2 = 0;
            intCantLis = 0;
            decAux = 0;
            intCantAux = 0;


            //########## ReCast ############
            string strTipo = entry.ADPTipoPanel;
            strPresentacion = entry.ADPPresentacion;

            decLong = entry.ADPLongitud;
            decAlt = entry.ADPAltura;

            decimal decEsp = entry.ADPEsp;
            int intCantPuer = entry.DoorCount;
            int intCantVent = entry.WindowCount;
            //#########################



            //############### Calculo MTS2 ##################
            decMts2 = decLong * decAlt;
            //##############################################

            //## SKU PANEL
            decAux = 0;
            intCantAux = 0;

            if (strTipo == "NO")
            {
                decAux = 0;
                // 2.9768 equals 1.22 x 2.44, the area of the panel named below, so this is the raw
                // number of panels. Any panel type other than "NO" leaves it at 0, and no panel
                // line is added.
                decAux = decMts2 / 2.976800M;
            }
            else
            {
                decAux = 0;
            }
            intCantAux = 0;
            // Rounds up first, then adds 3% and floors. With 12 m²: 12 / 2.9768 = 4.03, ceiling 5,
            // 5.15, floor 5. The 3% adds a whole unit only once the ceiling reaches 34 (34 x 1.03
            // = 35.02 gives 35, while 33 gives 33.99 and stays 33).
            intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));


            if (intCantAux > 0)
            {
                cedIProd = new PRProduct();
                cedIProd.Name = "Panel de 1.22 x 2.44 m";
                cedIProd.Quantity = intCantAux;
                cedIProd.MaterialType = 1;
                cedIProd.Unit = "Pzas";
                lstCedProd.Add(cedIProd);

                // Running panel total; the joint tape quantity further down is computed from it,
                // so it must be set before that step.
                intCantLis = intCantLis + intCantAux;
            }



            //##SKU ADPANEL BULTO
            decAux = 0;
            intCantAux = 0;
            // Bulto uses 0.04 per m²: 12 m² gives 0.48, ceiling 1, 1.03, floor 1. Bulto and
            // Premezclado are exact matches, so at most one of the two AD Panel lines is added.
            if (strPresentacion == "Bulto")
            {
                decAux = decMts2 * .04M;
                intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));

                if (intCantAux > 0)
                {
                    cedIProd = new PRProduct();
                    cedIProd.Name = "AD Panel";
                    cedIProd.Quantity = intCantAux;
                    cedIProd.MaterialType = 2;
                    cedIProd.Unit = "Bultos";
                    lstCedProd.Add(cedIProd);
                }
            }


            //##SKU ADPANEL PREMEZCLADO
            decAux = 0;
            intCantAux = 0;
            if (strPresentacion == "Premezclado")
            {
                // Premezclado uses 0.05 per m² and is counted in boxes: 12 m² gives 0.6, which
                // rounds to 1.
                decAux = decMts2 * .05M;
                intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));

                if (intCantAux > 0)
                {
                    cedIProd = new PRProduct();
                    cedIProd.Name = "AD Panel";
                    cedIProd.Quantity = intCantAux;
                    cedIProd.MaterialType = 2;
                    cedIProd.Unit = "Cajas";
                    lstCedProd.Add(cedIProd);
                }
            }


            //##SKU ESQUINEROS METAL PAPEL
            decAux = 0;
            intCantAux = 0;
            // Corner pieces are 0.1 per m² and are added whatever the panel type: 12 m² gives 1.2,
            // ceiling 2, 2.06, floor 2.
            decAux = decMts2 * 0.1M;
            intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));

            if (intCantAux > 0)
            {
                cedIProd = new PRProduct();
                cedIProd.Name = "Esquinero metal papel";
                cedIProd.Quantity = intCantAux;
                cedIProd.MaterialType = 2;
                cedIProd.Unit = "Pzas";
                lstCedProd.Add(cedIProd);
            }
            else
            {
                decAux = 0;
            }

            //##CINTA DE PAPEL PARA JUNTAS
            decAux = 0;
            intCantAux = 0;
            // Tape is derived from the panel count, not the area. Five panels give 5 x 3.6 / 75 =
            // 0.24, hence 1 roll. When no panel line was added the count is 0 and no tape line
            // appears.
            decAux = (intCantLis * 3.6M) / 75;
            intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));
            if (intCantAux > 0)
            {
                cedIProd = new PRProduct();
                cedIProd.Name = "Cinta de papel para juntas";
                cedIProd.Quantity = intCantAux;
                cedIProd.MaterialType = 2;
                cedIProd.Unit = "Rollos";
                lstCedProd.Add(cedIProd);
            }

            //##SKU COMPUESTO SUPER LIGERO
            decAux = 0;
            intCantAux = 0;
            // One box per 21.8 m²: 12 m² gives 0.55, which rounds to 1 box.
            decAux = (decMts2 * 1) / 21.8M;
            intCantAux = Convert.ToInt32(Math.Floor(Math.Ceiling(decAux) * 1.03M));
            if (intCantAux > 0)
            {
                cedIProd = new PRProduct();
                cedIProd.Name = "Compuesto Superligero";
                cedIProd.Quantity = intCantAux;
                cedIProd.MaterialType = 2;
                cedIProd.Unit = "Cajas";
                lstCedProd.Add(cedIProd);
            }



            return lstCedProd;
        }



        /// <summary>
        /// Passes only two type and thickness pairs: "RHX" with 15.9 and "RH" with 12.7. Decimal
        /// equality compares values, so 15.90 also matches. Any other pair returns the profile
        /// message, not "DATO INVALIDO".
        /// </summary>
        public static string ValidaWaterRey(CalculationEntry entry)
        {
            string validacion = "";

            try
            {
                decimal decEspPanel;

                decEspPanel = 0;

                decEspPanel = entry.PLCEspPan;

                string strTipoPanel = entry.PLCTipoPan;

                if (strTipoPanel == "RHX" && decEspPanel == 15.9M)
                {
                    validacion = "OK";
                }
                else if (strTipoPanel == "RH" && decEspPanel == 12.7M)
                {
                    validacion = "OK";
                }
                else
                {
                    validacion = "PERFIL SELECCIONADO INCORRECTO";
                }

            }
            catch
            {
                validacion = "DATO INVALIDO";
                return validacion;
            }

            return validacion;
        }
        //PCI
        public static string ValidaIngresoPCI(CalculationEntry entry)
        {
            // Returns a single space when every field still holds its placeholder: zero numbers,
            // "0" strings, insulation "0" or " ", and "C22" with 122. Otherwise it starts from
            // "ERROR" and becomes "OK" only if every nested condition holds. The suspension count
            // is only tested in the placeholder case.
            string validacion = "";

            try
            {
                //I CKIN // HEADER INFO

                int intCantPan;
                int intCantSusp;
                int intCantSusp2;

                decimal decEspPan;
                decimal decSepSusp;

                string strTipoPan = "";
                string strTipoSusp = "";
                string strTipoSusp2 = "";
                string strAislSusp = "";

                intCantPan = entry.PLCCantPan;
                decEspPan = entry.PLCEspPan;
                strTipoPan = entry.PLCTipoPan;
                intCantSusp = entry.PLCCantSusp;
                strTipoSusp = entry.PLCTipoSusp;
                decSepSusp = entry.PLCSepSusp;
                strAislSusp = entry.PLCAisSusp;
                strTipoSusp2 = entry.PLCTipoSusp2;
                // The value compared with 122 in both tests below comes from PLCSepSusp2.
                intCantSusp2 = entry.PLCSepSusp2;
                //########INPUT INFO W/O OBLIGATORY INPUT VALUES


                //I CKIN // HEADER INFO
                if (intCantPan == 0 & decEspPan == 0 & strTipoPan == "0" & intCantSusp == 0 & strTipoSusp == "0" & decSepSusp == 0 & (strAislSusp == "0" | strAislSusp == " ") & strTipoSusp2 == "C22" & intCantSusp2 == 122)
                {
                    validacion = " ";
                }
                else
                {
                    validacion = "ERROR";

                    // Accepts 1 to 2 panels; a thickness of 15.9, 12.7 or 6.4; one of fourteen
                    // panel codes; CL26 or CL20; a spacing of 40.6 or 61; insulation "FV", " " or
                    // "0"; and C22 with 122. For example, 2 panels, 12.7, "R", "CL26", 61, "FV",
                    // C22 and 122 give "OK".
                    if (intCantPan >= 1 & intCantPan <= 2)
                        if (decEspPan == 15.9M | decEspPan == 12.7M | decEspPan == 6.4M)
                            if (strTipoPan == "CR" | strTipoPan == "R" | strTipoPan == "LR" | strTipoPan == "RF" | strTipoPan == "RFX" | strTipoPan == "RFC" | strTipoPan == "PBF" | strTipoPan == "RH" | strTipoPan == "RHX" | strTipoPan == "DG" | strTipoPan == "PB" | strTipoPan == "RE" | strTipoPan == "REX" | strTipoPan == "MR")
                                if (strTipoSusp == "CL26" | strTipoSusp == "CL20")
                                    if (decSepSusp == 40.6M | decSepSusp == 61M)
                                        if (strAislSusp == "FV" | strAislSusp == " " | strAislSusp == "0")
                                            if (strTipoSusp2 == "C22" & intCantSusp2 == 122)
                                                validacion = "OK";
                    //END CKIN
                }

            }
            catch
            {
                validacion = "ERROR";
                return validacion;
            }

            return validacion;
        }

        //PCI
        public static string ValidaCombinacionesPCI(CalculationEntry entry)
        {
            // Checks rules between fields rather than ranges. Unlike ValidaIngresoPCI, its
            // placeholder case needs insulation exactly "0", so a " " insulation falls through to
            // the rule checks.
            string validacion = "";

            try
            {
                //I CKIN // HEADER INFO

                int intCantPan;
                int intCantSusp2;
                int intCantSusp;

                decimal decEspPan;
                decimal decSepSusp;

                string strTipoPan = "";
                string strTipoSusp = "";
                string strTipoSusp2 = "";
                string strAislSusp = "";

                intCantPan = entry.PLCCantPan;
                decEspPan = entry.PLCEspPan;
                strTipoPan = entry.PLCTipoPan;
                intCantSusp = entry.PLCCantSusp;
                strTipoSusp = entry.PLCTipoSusp;
                decSepSusp = entry.PLCSepSusp;
                strAislSusp = entry.PLCAisSusp;
                strTipoSusp2 = entry.PLCTipoSusp2;
                intCantSusp2 = entry.PLCSepSusp2;
                //########INPUT INFO W/O OBLIGATORY INPUT VALUES


                //I CKIN // HEADER INFO
                if (intCantPan == 0 & decEspPan == 0 & strTipoPan == "0" & intCantSusp == 0 & strTipoSusp == "0" & decSepSusp == 0 & strAislSusp == "0" & strTipoSusp2 == "C22" & intCantSusp2 == 122)
                {
                    validacion = " ";
                }
                else
                if (intCantPan > 1 & strTipoPan == "PB" | intCantPan > 1 & strTipoPan == "PB" | decEspPan == 15.9M & strTipoPan == "CR")
                {
                    // & binds tighter than |, so this branch is taken for more than one panel of
                    // type "PB", or for type "CR" at 15.9.
                    validacion = "ESPECIFICACION INCORRECTA";
                }
                else
                { //REGLAS PARA LISTON
                    // A spacing over 40.6 is rejected for "PB" at any thickness, and for the
                    // listed types only at 12.7. "R" at 12.7 with 61 gets the spacing message,
                    // while "R" at 15.9 with 61 goes on to the suspension rules.
                    if (decSepSusp > 40.6M & strTipoPan == "PB")
                    { validacion = "SEPARACION ENTRE LISTONES INCORRECTA"; }
                    else
                    if (decSepSusp > 40.6M & decEspPan == 12.7M & (strTipoPan == "R" | strTipoPan == "LR" | strTipoPan == "RF" | strTipoPan == "RH" | strTipoPan == "RFC" | strTipoPan == "RFX" | strTipoPan == "RE" | strTipoPan == "MR"))
                    { validacion = "SEPARACION ENTRE LISTONES INCORRECTA"; }


                    //REGLAS PARA SUSPENSION


                    else
                    if ((strTipoPan == "PB" | strTipoPan == "PBF" | strTipoPan == "DG" | strTipoPan == "REX") & strTipoSusp == "CL20")
                    {
                        // "PB", "PBF", "DG" and "REX" are accepted with CL20.
                        validacion = "OK";
                    }
                    else
                    if (strTipoPan != "PB" & strTipoPan != "PBF" & strTipoSusp == "CL26")
                    {
                        // Any type except "PB" and "PBF" is accepted with CL26. So "DG" and "REX"
                        // pass with either profile, "PB" and "PBF" need CL20, and a type such as
                        // "R" with CL20 reaches the profile message.
                        validacion = "OK";
                    }
                    else
                    {
                        validacion = "PERFIL SELECCIONADO INCORRECTO";
                    }
                }

                //END CKIN
            }
            catch
            {
                // This catch text is "DATOS INVALIDO", unlike the "DATO INVALIDO" used by the ADP
                // checks, so callers that compare strings must match the exact text.
                validacion = "DATOS INVALIDO";
                return validacion;
            }

            return validacion;
        }


        /// <summary>
        /// Parses length, width and height from strings with decimal.Parse, which uses the current
        /// culture. A null or unparsable value throws and is reported as "DATOS INVALIDO".
        /// </summary>
        public static string ValidaDatosPCI(CalculationEntry entry)
        {
            string validacion = "";
            try
            {
                decimal decLong;
                decimal decAncho;
                int intLuminarias;
                int nivAcabados;
                decimal decAltura;

                decLong = decimal.Parse(entry.longitudePlafone);
                decAncho = decimal.Parse(entry.widthPlafone);
                nivAcabados = entry.FinishLevel;
                intLuminarias = entry.luminariasPlafone;
                decAltura = decimal.Parse(entry.Height);


                // Passing needs positive length and width, zero or more fixtures, a height of zero
                // or more, and a finish level from 0 to 5. The failure text " NO " carries a
                // leading and a trailing space.
                if (decLong > 0 && decAncho > 0 && intLuminarias >= 0 && decAltura >= 0 && nivAcabados >= 0 && nivAcabados < 6)
                {
                    validacion = "OK";
                }
                else { validacion = " NO "; }
            }
            catch
            {
                validacion = "DATOS INVALIDO";
                return validacion;
            }

            return validacion;
        }

        //PCI
        public static string ValidaAlturaPCI(CalculationEntry entry)
        {
            // Parses the same three strings as ValidaDatosPCI. An unparsable length or width
            // therefore fails here with "DATOS INVALIDO", even though only the height is tested.
            // For example, a height of "0.25" returns the critical plenum message, and "0.3"
            // returns "OK".
            string validacion = "";
            try
            {
                decimal decLong;
                decimal decAncho;
                int intLuminarias;
                int nivAcabados;
                decimal decAltura;

                decLong = decimal.Parse(entry.longitudePlafone);
                decAncho = decimal.Parse(entry.widthPlafone);
                nivAcabados = entry.FinishLevel;
                intLuminarias = entry.luminariasPlafone;
                decAltura = decimal.Parse(entry.Height);


                // Height 0 passes, as do heights of 0.3 and above. Anything in between, or
                // negative, gets the critical plenum message.
                if (decAltura >= 0.3M | decAltura == 0)
                {
                    validacion = "OK";
                }
                else { validacion = " ALTURA DEL PLENO CRÍTICA "; }
            }
            catch
            {
                validacion = "DATOS INVALIDO";
                return validacion;
            }

            return validacion;
        }
    }
}
