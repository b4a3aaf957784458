/*
 * Picks one construction-type branch from CType, runs that type's validators and calls the
 * matching calculate method only when they pass, wrapping the product list in a CalculationResult.
 * Validators report problems as message strings rather than exceptions, and callers compare the
 * text with "OK". A failed validation leaves the list empty, except for facade walls, which add a
 * single error product carrying the failing messages. The two interior-wall validators check input
 * ranges and the stud/track profile pairing, and any exception becomes "DATO INVALIDO".
 */
using System;
using System.Collections.Generic;
using GalreLia.Shared;
using GalreLia.Shared.ViewModels;

namespace GalreLia.Api.Business
{
    /// <summary>
    /// Class Business Calculator.
    /// </summary>
    public partial class BCCalculator
    {
        /// <summary>
        /// Calculate.
        /// </summary>
        public static CalculationResult Calculate(CalculationEntry entry)
        {
            // Starts empty, so a CType that matches no branch, or a failed validation, returns an
            // empty Products list rather than null.
            List<PRProduct> result = new List<PRProduct>();
            //MUROS INTERIORES
            if (entry.CType == (int)ConstructionType.MuroInt)
            {
                string valor1 = ValidaIngresoMI(entry);
                string valor2 = ValidaCombinacionesMI(entry);
                // Both validators run before this test, so the combination check runs even when
                // the basic inputs are already invalid.
                if (valor1 == "OK" && valor2 == "OK")
                {
                    result = calculateMuroInt(entry);
                }
            }

            //ADAPTABLE
            if (entry.CType == (int)ConstructionType.ADPanel)
            {
                string valor1 = ValidaIngresoADP(entry);
                string valor2 = ValidaCombinacionesADP(entry);
                if (valor1 == "OK" && valor2 == "OK")
                {
                    result = calculateADP(entry);
                }
            }

            // PLAFÓN CORRIDO
            if (entry.CType == (int)ConstructionType.PlafonCorrido)
            {
                // Continuous ceilings need all four checks to pass before calculatePLC runs.
                string valor1 = ValidaIngresoPCI(entry);
                string valor2 = ValidaCombinacionesPCI(entry);
                string valor3 = ValidaDatosPCI(entry);
                string valor4 = ValidaAlturaPCI(entry);
                if (valor1 == "OK" && valor2 == "OK" && valor3 == "OK" && valor4 == "OK" )
                {
                    result = calculatePLC(entry);
                }
            }

            // PLAFÓN
            if (entry.CType == (int)ConstructionType.PlafonReticular)
            {
                // All three checks run up front, and the nested ifs then decide whether
                // calculatePLR is reached.
                string valor1 = ValidaIngresoPLRQ9oV12(entry);
                string valor2 = ValidaDisponibilidadPLRVQ10oV15(entry);
                string valor3 = ValidaTipoDatoPLRVQ22oV16(entry);
                if (valor1 == "OK")
                {
                    // Availability also passes with the exact text "Disponible sobre pedido", so
                    // on-request items are still calculated; the other two checks need exactly
                    // "OK".
                    if (valor2 == "OK" || valor2 == "Disponible sobre pedido")
                    {
                        if (valor3 == "OK")
                        {
                            result = calculatePLR(entry);
                        }
                    }
                }
            }



            // MURO FACHADA
            if (entry.CType == (int)ConstructionType.MuroFachada)
            {
                // The error text below is built in the order ingresoQ25, combinaciones, ingresoS36.
                string combinaciones = ValidaCombinacionesMFS11oV12(entry);
                string ingresoQ25 = ValidaIngresoMFQ25oV25(entry);
                string ingresoS36 = ValidaIngresoMFS36oV39(entry);
                if (ingresoQ25 == "OK" && combinaciones == "OK" && ingresoS36 == "OK")
                {
                    result = calculateMuroFachada(entry);
                }
                // This condition is the negation of the one above, so exactly one of the two
                // blocks runs: either calculated products or a list holding only the error
                // product.
                if (ingresoQ25 != "OK" || combinaciones != "OK" || ingresoS36 != "OK")
                {
                    string errores = "";
                    if (ingresoQ25 != "OK")
                    {
                        errores += ingresoQ25;
                    }
                    if (combinaciones != "OK")
                    {
                        errores += combinaciones;
                    }
                    if (ingresoS36 != "OK")
                    {
                        errores += ingresoS36;
                    }
                    // The error product is marked by GUID "error", and its Name joins the failing
                    // messages with no separator, so two failures give both texts end to end.
                    result.Add(new PRProduct { GUID = "error", Name = errores });
                }
            }



            return new CalculationResult { Products = result };
        }

        #region Errores Elementos Parejos

        /// <summary>
        /// Validate combinations.
        /// </summary>
        public static string ValidaCombinacionesMI(CalculationEntry entry)
        {
            string resultado = "";
            try
            {
                int CantP1 = 0;
                int CantP2 = 0;
                int CantB = 0;
                decimal EspP1 = 0;
                decimal EspP2 = 0;
                decimal SpBlock = 0;
                string TipoP1 = "";
                string TipoB = "";
                string TipoP2 = "";
                string Aislante = "";

                CantP1 = entry.MICantP1;
                EspP1 = entry.MIEspP1;
                TipoP1 = entry.MITipoP1;

                CantB = entry.MICantB;
                TipoB = entry.MITipoB;
                SpBlock = entry.MISepB;
                Aislante = entry.MIAisB;

                CantP2 = entry.MICantP2;
                EspP2 = entry.MIEspP2;
                TipoP2 = entry.MITipoP2;

                // An entry whose stud, track and insulation fields are all zero or empty has
                // nothing to combine and is accepted as "OK".
                if (CantP1 == 0 && EspP1 == 0M && TipoP1 == "" && CantB == 0 && TipoB == "" && SpBlock == 0M && Aislante == "" && CantP2 == 0 && EspP2 == 0M && TipoP2 == "")

                    resultado = "OK";

                else if ((CantP1 > 5 && (TipoP1 == "PB" || TipoP1 == "PBF" || TipoP1 == "G")) || (CantP2 > 5 && (TipoP2 == "PB" || TipoP2 == "PBF" || TipoP2 == "G")))
                {
                    // A count above 5 on either side with type PB, PBF or G is rejected; for
                    // example, CantP1 = 6 with TipoP1 "G" ends here.
                    resultado = "ESPECIFICACIÓN INCORRECTA";
                }

                else
                {
                    // The spacing limit is tested before the profile pairing, so SpBlock 61 with a
                    // PB side reports the spacing message even if TipoB is also wrong.
                    if (SpBlock > 40.6M && (TipoP1 == "PB" || TipoP1 == "PBF" || TipoP1 == "G" || TipoP2 == "PB" || TipoP2 == "PBF" || TipoP2 == "G"))
                    {
                        resultado = "SEPARACIÓN ENTRE POSTES INCORRECTA";
                    }
                    else if ((TipoP1 == "PB" || TipoP1 == "PBF" || TipoP2 == "PB" || TipoP2 == "PBF" || TipoP1 == "G" || TipoP2 == "G")
                        && (TipoB == "635PF20" || TipoB == "920PF20" || TipoB == "1524PF20"))
                    {
                        // If either side uses PB, PBF or G, TipoB must be one of the three PF20
                        // profiles.
                        resultado = "OK";
                    }
                    else if ((TipoP1 != "PB" && TipoP1 != "PBF" && TipoP2 != "PB" && TipoP2 != "PBF" && TipoP1 != "G" && TipoP2 != "G")
                        && (TipoB == "410PM26" || TipoB == "635PM26" || TipoB == "920PM26" || TipoB == "1524PM26"))
                    {
                        // If neither side uses those types, TipoB must be one of the four PM26
                        // profiles, which include 410PM26.
                        resultado = "OK";
                    }
                    else
                    {
                        // Any other pairing ends here, including a non-empty entry whose TipoB is
                        // empty.
                        resultado = "PERFIL SELECCIONADO INCORRECTO";
                    }
                }
            }
            catch
            {
                // Any exception raised while reading the entry becomes the same message as a bad
                // value.
                resultado = "DATO INVALIDO";
                return resultado;
            }
            return resultado;
        }


        /// <summary>
        /// Validate Inputs
        /// </summary>
        public static string ValidaIngresoMI(CalculationEntry entry)
        {
            string resultado = "";
            try
            {
                int Finish = 0, Aristas = 0, Counter1 = 0, Counter2 = 0;
                string BSolida = "", BSeparation = "";

                // decimal.Parse throws on null, empty or malformed text, so a WallHeight of "abc"
                // ends in the catch as "DATO INVALIDO" instead of failing the request.
                decimal Height = decimal.Parse(entry.WallHeight);
                decimal Length = decimal.Parse(entry.WallLongitude);
                Finish = entry.FinishLevel;
                Aristas = entry.Aristas;
                Counter1 = entry.DoorCount;
                Counter2 = entry.WindowCount;
                BSolida = entry.SolidBlocks;
                BSeparation = entry.BlockSeparation;

                // The first check that fails returns its message; "OK" is left only when all pass.
                if (Height > 0)
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                if (Length > 0)
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                // Finish levels 0 through 5 inclusive are accepted; 6 or -1 returns "Nivel
                // inexistente".
                if (Finish >= 0 && Finish <= 5)
                    resultado = "OK";
                else
                    return "Nivel inexistente";

                // Edge, door and window counts may be zero but not negative.
                if (Aristas >= 0)
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                if (Counter1 >= 0)
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                if (Counter2 >= 0)
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                // The comparison is exact and case-sensitive, so "si" or " SI" is rejected.
                if (BSolida == "SI" || BSolida == "NO")
                    resultado = "OK";
                else
                    return "DATO INVALIDO";

                // The separation may be given as a fraction or as decimal text, but the decimal
                // forms must match exactly, so "0.33" fails with "Separación no identificada".
                if (BSeparation == "1/2" || BSeparation == "1/3" || BSeparation == "0.5" || (BSeparation == "0.333333333333333"))
                    resultado = "OK";
                else
                    return "Separación no identificada";
            }

            catch
            {
                resultado = "DATO INVALIDO";
                return resultado;
            }

            // Reached only after every check has set "OK" without returning early, so the value
            // here is always "OK".
            return resultado;
        }
        #endregion
    }
}
