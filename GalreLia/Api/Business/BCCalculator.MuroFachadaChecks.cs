/*
 * Validation checks for facade-wall input held in a CalculationEntry, each returning a status
 * string: "OK", a Spanish message naming the first rule that failed, or "DATO INVALIDO" when an
 * exception is caught. The methods are static and share no state; they only read the entry. Two of
 * them are composed: ValidaIngresoMFQ25oV25 wraps ValidaIngresoMFV26, and ValidaIngresoMFS36oV39
 * wraps ValidaIngresoMFW39. Inside each method the rules are tested in a fixed order and the first
 * match decides the result, so reordering branches changes which message a caller sees.
 */
using GalreLia.Shared.ViewModels;
using System;

namespace GalreLia.Api.Business
{
    public partial class BCCalculator
    {
        /// <summary>
        /// Gates the interior-cladding check on MFCuantificarCF: "NO" yields "OK" whatever
        /// ValidaIngresoMFV26 found. Any other value returns that method's result unchanged,
        /// including its " " for an all-zero entry and its "ERROR" for an unaccepted combination.
        /// </summary>
        public static string ValidaIngresoMFQ25oV25(CalculationEntry entry)
        {
            string validacion = "";

            try
            {
                // Evaluated before the gate, so ValidaIngresoMFV26 runs even when its result is
                // discarded; it catches its own exceptions and returns "DATO INVALIDO" instead of
                // throwing.
                string especificacionSepPoste = ValidaIngresoMFV26(entry);

                if (entry.MFCuantificarCF == "NO")
                {
                    validacion = "OK";
                }
                else
                {
                    validacion = especificacionSepPoste;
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
        /// Checks substrate, system and post spacing against each other once the facade fields are
        /// filled in; any empty field falls through to "DATO INVALIDO".
        /// </summary>
        public static string ValidaCombinacionesMFS11oV12(
            CalculationEntry entry)
        {
            string valida = "";

            try
            {
                decimal sepFach =  0;

                string tipoEstFach = "";
                string panelFach = "";
                string sistFach = "";
                string tipoPostFach = "";
                
                string tipPanCF = "";

                tipoEstFach = entry.MFTipoEstFach;
                panelFach = entry.MFPanelFach;
                sistFach = entry.MFSistFach;
                tipoPostFach = entry.MFTipoPostFach;
                sepFach = entry.MFSepFach;
                
                tipPanCF = entry.MFTipPanCF;

                // Only "" and a single space count as missing here; any other string, including
                // longer whitespace, passes to the compatibility rules.
                if (tipoEstFach != " " && tipoEstFach != "")
                {
                    if (panelFach != " " && panelFach != "")
                    {
                        if (sistFach != " " && sistFach != "")
                        {
                            if (tipoPostFach != " " && tipoPostFach != "")
                            {
                                if ((Convert.ToString(sepFach) != " ") && (Convert.ToString(sepFach) != ""))
                                {
                                    // First match wins: a "Resistente al Exterior" panel with
                                    // "DEFS" is reported as incompatible even if the spacing would
                                    // also fail.
                                    if (panelFach == "Resistente al Exterior" && sistFach == "DEFS")
                                    {
                                        valida = "SISTEMA Y SUSTRATO NO COMPATIBLE";
                                        return valida;
                                    }
                                    else if (panelFach == "Permabase" && sepFach > 40.6M)
                                    {
                                        valida = "SEPARACIÓN INCORRECTA";
                                        return valida;
                                    }
                                    else if (tipoEstFach == "Muro Tapón" && sepFach == 61M && tipPanCF == "PB")
                                    {
                                        valida = "MODULACIÓN INCOMPATIBLE CON EL PANEL INTERIOR";
                                        return valida;
                                    }
                                    else
                                    {
                                        valida = "OK";
                                        return valida;
                                    }
                                }
                            }
                        }
                    }
                }

                valida = "DATO INVALIDO";
                return valida;
            }
            catch
            {
                valida = "DATO INVALIDO";
                return valida;
            }


        }

        /// <summary>
        /// Checks the overall facade dimensions, joint type and window count, then defers to
        /// ValidaIngresoMFW39 for the window geometry.
        /// </summary>
        public static string ValidaIngresoMFS36oV39(
            CalculationEntry entry)
        {
            string valida = "";
            try
            {
                int MFWindows = 0;
                decimal MFHeightF = 0;
                decimal MFLongitudF = 0;
                decimal MFHeightPisosF = 0;
                string MFTipoJunta = "";
                string MFW39 = "";

                // A value that Convert.ToDecimal cannot convert throws and lands in the catch,
                // giving "DATO INVALIDO".
                MFHeightF = Convert.ToDecimal(entry.MFHeightF);
                MFLongitudF = Convert.ToDecimal(entry.MFLongitudF);
                MFHeightPisosF = Convert.ToDecimal(entry.MFHeightPisosF);
                MFTipoJunta = entry.MFTipoJunta;
                MFWindows = entry.MFWindows;
                // Computed up front but only returned from the final branch, once a positive
                // window count has passed the other rules.
                MFW39 = ValidaIngresoMFW39(entry);

                // Zero or negative facade height or length, or a joint type other than exactly
                // "VISIBLE" or "OCULTA", falls through to "DATO INVALIDO".
                if (MFHeightF > 0 && MFLongitudF > 0)
                {
                    if (MFTipoJunta == "VISIBLE" || MFTipoJunta == "OCULTA")
                    {
                        if (MFWindows >= 0)
                        {
                            // Example: facade height 10 with floor height 12 fails here; floor
                            // height 1.5 fails the next rule because it is below 2.
                            if (MFHeightPisosF > MFHeightF)
                            {
                                valida = "ALTURA DE ENTREPISO MAYOR A LA DE FACHADA";
                                return valida;
                            }
                            else if (MFHeightPisosF < 2)
                            {
                                valida = "ALTURA DE ENTREPISOS DEMASIADO BAJO";
                                return valida;
                            }
                            else if (MFWindows == 0)
                            {
                                valida = "OK";
                                return valida;
                            }
                            else if (MFWindows < 1)
                            {
                                valida = "NÚMERO DE VENTANAS INVÁLIDO";
                                return valida;
                            }
                            else if (((MFWindows / MFWindows) != 1))
                            {
                                valida = "NÚMERO DE VENTANAS INVÁLIDO";
                                return valida;
                            }
                            else
                            {
                                valida = MFW39;
                                return valida;
                            }
                        }
                    }
                }

                valida = "DATO INVALIDO";
                return valida;
            }
            catch
            {
                valida = "DATO INVALIDO";
                return valida;
            }


        }

        /// <summary>
        /// Validates the interior cladding spec: panel count, thickness and type, the profile
        /// ("Bas") count, type and spacing, and insulation. Results are " " when everything is
        /// zero, "ERROR" when the combination is not in the accepted set, and otherwise one of the
        /// branch messages.
        /// </summary>
        public static string ValidaIngresoMFV26(CalculationEntry entry)
        {
            string valida = "";

            try
            {
                int MFCantPanCF = 0;
                decimal MFEspPanCF = 0;
                string MFTipPanCF = "";

                int MFCantBasCF = 0;
                string MFTipBasCF = "";
                decimal MFSepBasCF = 0;

                string MFAisCF = "";
                string MFCuantificarCF = "";
                string MFTipoEstFach = "";

                MFCantPanCF = entry.MFCantPanCF;
                MFEspPanCF = entry.MFEspPanCF;
                MFTipPanCF = entry.MFTipPanCF;

                MFCantBasCF = entry.MFCantBasCF;
                MFTipBasCF = entry.MFTipBasCF;
                MFSepBasCF = entry.MFSepBasCF;

                MFAisCF = entry.MFAisCF;
                MFCuantificarCF = entry.MFCuantificarCF;
                MFTipoEstFach = entry.MFTipoEstFach;

                // The text fields are compared against the string "0", so the all-zero case needs
                // "0" in them, not an empty string.
                if (
                    (MFCantPanCF == 0) &&
                    (MFEspPanCF == 0) &&
                    (MFTipPanCF == Convert.ToString(0)) &&

                    (MFCantBasCF == 0) &&
                    (MFTipBasCF == Convert.ToString(0)) &&
                    (MFSepBasCF == 0) &&

                    (MFAisCF == Convert.ToString(0))
                )
                {
                    // A single space, not "OK", marks the unfilled case; callers pass it through
                    // as their own result.
                    valida = " ";
                    return valida;
                }

                else if (
                    (MFCantPanCF >= 1 && MFCantPanCF < 3) &&
                    (MFEspPanCF == 15.9M || MFEspPanCF == 12.7M) &&
                    (
                        (MFTipPanCF == "R") || (MFTipPanCF == "LR") || (MFTipPanCF == "FR") ||
                        (MFTipPanCF == "RH") || (MFTipPanCF == "RFC") || (MFTipPanCF == "RFX") ||
                        (MFTipPanCF == "RE") || (MFTipPanCF == "REX") || (MFTipPanCF == "MR") ||
                        (MFTipPanCF == "DG") || (MFTipPanCF == "PB")
                    ) &&
                    (MFCantBasCF >= 1) &&
                    (
                        (MFTipBasCF == "410PM26" || MFTipBasCF == "635PM26" || MFTipBasCF == "920PM26") ||
                        ((MFTipBasCF == "635PV20" || MFTipBasCF == "920PV20") || (MFCuantificarCF == "SI" && MFTipoEstFach == "Muro Tapón"))
                    ) &&
                    (
                        (MFSepBasCF == 40.6M || MFSepBasCF == 61M)
                    )
                )
                {
                    // Two panels of type "PB" are rejected before any other rule is tried.
                    if (MFCantPanCF > 1 && MFTipPanCF == "PB" || (MFCantPanCF > 1 && MFTipPanCF == "PB"))
                    {
                        valida = "ESPECIFICACIÓN INCORRECTA";
                        return valida;
                    }
                    else if ((MFSepBasCF > 40.6M && MFTipPanCF == "PB") && MFTipoEstFach == "Muro Cortina" && MFCuantificarCF == "SI")
                    {
                        valida = "SEPARACIÓN ENTRE POSTES INCORRECTA";
                        return valida;
                    }
                    else if (MFTipPanCF == "PB" && ((MFTipBasCF == "635PV20" || MFTipBasCF == "920PV20") || (MFTipoEstFach == "Muro Tapón" && MFCuantificarCF=="SI")))
                    {
                        valida = "OK";
                        return valida;
                    }
                    else if (MFTipPanCF != "PB" &&
                        (MFTipBasCF == "410PM26" || MFTipBasCF == "635PM26" || MFTipBasCF == "920PM26" || MFTipoEstFach == "Muro Tapón")
                        )
                    {
                        valida = "OK";
                        return valida;
                    }
                    else
                    {
                        valida = "PERFIL SELECCIONADO INCORRECTO";
                        return valida;

                    }
                }



                valida = "ERROR";
                return valida;
            }
            catch
            {
                valida = "DATO INVALIDO";
                return valida;
            }
        }

        /// <summary>
        /// Compares window size against the facade and the floor height; unlike its siblings, it
        /// returns from one point after the branches.
        /// </summary>
        public static string ValidaIngresoMFW39(CalculationEntry entry)
        {
            string valida = "";

            try
            {
                int MFWindows = 0;
                decimal MFDimensionIzq = 0;
                decimal MFDimensionDer = 0;
                decimal MFHeightF = 0;
                decimal MFLongitudF = 0;
                decimal MFHeightPisosF = 0;

                MFWindows = entry.MFWindows;
                MFDimensionIzq = entry.MFDimensionIzq;
                MFDimensionDer = entry.MFDimensionDer;
                MFHeightF = Convert.ToDecimal(entry.MFHeightF);
                MFLongitudF = Convert.ToDecimal(entry.MFLongitudF);
                MFHeightPisosF = Convert.ToDecimal(entry.MFHeightPisosF);

                // Total window area is count × left dimension × right dimension. Example: 2
                // windows of 1.5 × 1.2 give 3.6, far below a 10 × 20 = 200 facade.
                if (((MFWindows * MFDimensionIzq * MFDimensionDer) > (MFHeightF * MFLongitudF)))
                {
                    valida = "EL ÁREA DE VENTANAS EXCEDE EL ÁREA TOTAL DE FACHADA";
                }
                else if (MFDimensionDer > MFHeightPisosF && MFDimensionIzq > MFHeightPisosF)
                {
                    valida = "LAS DIMENSIONES DE VENTANA EXCEDEN AL ENTREPISO";
                }
                else
                {
                    valida = "OK";
                }
            }
            catch
            {
                valida = "DATO INVALIDO";
                return valida;
            }

            return valida;
        }
    }
}
