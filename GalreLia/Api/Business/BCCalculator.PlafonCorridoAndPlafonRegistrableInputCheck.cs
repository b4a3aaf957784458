/*
 * Computes a list of material quantities for a ceiling from one CalculationEntry, and separately
 * checks that a second set of ceiling fields is filled in. calculatePLC parses the dimensions and
 * derives the area, then runs a fixed chain of blocks. Each block computes a decimal amount,
 * rounds it up to a whole number and appends a PRProduct only when that number is positive. The
 * panel blocks run first and add their counts into local per-family tallies, and the channel
 * blocks fill listón and load-channel tallies. The later screw, wire, tape, compound and coating
 * blocks read those tallies, so moving a block above the one that feeds it would silently zero its
 * quantity. ValidaIngresoPLRQ9oV12 combines field presence checks with the results of two other
 * checks into one status string.
 */
using System.Collections.Generic;
using System;
using GalreLia.Shared.ViewModels;

namespace GalreLia.Api.Business
{
    public partial class BCCalculator
    {
        /// <summary>
        /// Returns one PRProduct per material whose rounded quantity is positive, in the fixed
        /// order of the blocks below. Type and option codes are matched with exact, case-sensitive
        /// string comparison, and separations and thickness with exact decimal equality. A code or
        /// number that is not listed produces no line rather than an error. Parsing and conversion
        /// errors are not caught here and reach the caller.
        /// </summary>
        public static List<PRProduct> calculatePLC           (CalculationEntry entry)
        {
            decimal longitude, height, width, area;
            // Equals 1.22 × 2.44, the sheet size named in every panel product. Dividing the area
            // by it gives sheets, and the joint compound and coating blocks multiply sheet counts
            // by it to get back to area.
            decimal areaPanel = 2.9768M;
            string tipoS, tipoS2, tipoP;
            decimal espesorP, separacionADS, separacionAL;
            int cantSuspADS, cantP;

            // Multiplies every panel sheet count. A value of exactly 2 also switches the screw
            // blocks to their split formulas, which add a second, longer screw.
            cantP = entry.PLCCantPan;
            espesorP = entry.PLCEspPan;
            tipoP = entry.PLCTipoPan;

            cantSuspADS = entry.PLCCantSusp;
            tipoS = entry.PLCTipoSusp;
            // Compared only against 61 and 40.6 in the channel blocks; any other value leaves the
            // area-based channel amount at zero and selects the 22/44 screw factors. It is also
            // the divisor of the fixing-anchor count, where 0 throws DivideByZeroException.
            separacionADS = entry.PLCSepSusp;

            string PLCAisSusp = entry.PLCAisSusp;

            tipoS2 = entry.PLCTipoSusp2;
            separacionAL = entry.PLCSepSusp2;

            // decimal.Parse reads the text with the current culture's number format, so the input
            // must match it. Null throws ArgumentNullException and unparsable text throws
            // FormatException; neither is caught in this method.
            longitude = decimal.Parse(entry.longitudePlafone);
            width = decimal.Parse(entry.widthPlafone);

            int levelAcabado = entry.FinishLevel;
            int lamparas = entry.luminariasPlafone;

            // Height is read only by the galvanized wire calibre 12 formula.
            height = decimal.Parse(entry.Height);

            // Area is the product of the two parsed dimensions in their own unit. The panel,
            // listón and load-channel amounts scale with it, and the insulation line reports it
            // directly in m2.
            area = longitude * width;
            int paux = 0;
            decimal pauxDecimal = 0;
            decimal auxDecimal = 0;
            
            //// Panel Ceiling Rey de 12.7 mm x 1.22 x 2.44 m
            PRProduct produt;

            List<PRProduct> products = new List<PRProduct>();

            // Running tallies of the quantities already emitted, grouped by panel family or
            // channel type. Later blocks compute screws, tape, compound, coating and wire from
            // these tallies instead of recomputing from the area.
            int paux_PanelesTornilloStd = 0;
            int paux_PanelesRegulares = 0;
            int paux_PanelesFire = 0;
            int paux_PanelesWater = 0;
            int paux_PanelesGlass = 0;
            int paux_PanelesPermabase = 0;
            int paux_PanelesExterior = 0;
            // Sum of every listón channel line emitted (3.05 m and 3.96 m calibre 26, and calibre
            // 20); it drives the calibre 16 wire amount.
            int paux_CanalesListon = 0;
            // Set only by the 3.05 m listón block; the calibre 16 wire block checks it for
            // non-zero to pick its per-channel factor.
            int paux_CanalListon26305 = 0;
            int paux_CanaletaCargaCarlibre22 = 0;

            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Every panel block has this shape and matches a distinct thickness and type pair, so
            // for any input at most one panel line is added. A pair not listed anywhere gives no
            // panel and leaves all panel tallies at zero. Example: area 12 with cantP 1 gives 12 /
            // 2.9768 ≈ 4.03 sheets.
            if (espesorP == 12.7M && tipoP == "CR" )
            {
                pauxDecimal = ( area / areaPanel * cantP );
            }
            else
            {
                pauxDecimal = 0;
            }
            // Rounds up to whole sheets, so 4.03 becomes 5, and the same area with cantP 2 gives
            // 8.06, rounded to 9. Convert.ToInt32 throws OverflowException if the value exceeds
            // the int range.
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            // A zero or negative result adds no line and leaves the tallies unchanged.
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Ceiling Rey de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Regular-family sheets count toward the standard screws and, through
                // paux_PanelesRegulares, toward paper joint tape and joint compound.
                paux_PanelesTornilloStd += paux;
                paux_PanelesRegulares += paux;
            }

            /// Panel Regular de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "R")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Regular de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesRegulares += paux;
            }

            /// Panel Regular de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // The 15.9 mm regular sheet feeds the same two tallies as the 12.7 mm ones, so the
            // downstream screws and joint materials treat both thicknesses alike.
            if (espesorP == 15.9M && tipoP == "R")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Regular de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesRegulares += paux;
            }

            /// Panel Light Rey de 12.7 mm x 1.22 m x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "LR")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Light Rey de 12.7 mm x 1.22 m x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesRegulares += paux;
            }

            /// Panel Fire Rey C de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "RFC")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Fire Rey C de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Fire sheets feed the standard screws and, together with regular sheets, the
                // paper tape and joint compound, but not the cement coating.
                paux_PanelesTornilloStd += paux;
                paux_PanelesFire += paux;
            }

            /// Panel Fire Rey C de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "RFC")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Fire Rey C de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesFire += paux;
            }

            /// Panel Fire Rey de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "RF")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Fire Rey de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesFire += paux;
            }

            /// Panel Fire Rey X de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "RFX")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Fire Rey X de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesFire += paux;
            }

            /// Panel Water Rey de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "RH")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Water Rey de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Water sheets feed the standard screws, the 2'' fiberglass tape and the cement
                // coating, but not paper tape or joint compound.
                paux_PanelesTornilloStd += paux;
                paux_PanelesWater += paux;
            }

            /// Panel Water Rey X de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "RHX")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Water Rey X de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesWater += paux;
            }

            /// Panel Glass Rey de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "DG")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Glass Rey de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Glass sheets go only into paux_PanelesGlass, not the standard-screw tally. They
                // get the drill-point screws instead, plus 3'' fiberglass tape and cement coating.
                paux_PanelesGlass += paux;
            }

            /// Panel Glass Rey de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "DG")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Glass Rey de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesGlass += paux;
            }

            /// Panel Permabase Flex de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "PBF")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Permabase Flex de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Permabase sheets, Flex or not, are tallied apart and count only toward the
                // Permabase screws and 3'' fiberglass tape; the cement coating formula leaves them
                // out.
                paux_PanelesPermabase += paux;
            }

            /// Panel Permabase de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "PB")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Permabase de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesPermabase += paux;
            }

            /// Panel Permabase de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "PB")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Permabase de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesPermabase += paux;
            }

            /// Panel Exterior Rey de 12.7 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 12.7M && tipoP == "RE")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Exterior Rey de 12.7 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Exterior sheets feed the standard screws, the 3'' fiberglass tape and the cement
                // coating.
                paux_PanelesTornilloStd += paux;
                paux_PanelesExterior += paux;
            }

            /// Panel Exterior Rey X de 15.9 mm x 1.22 x 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (espesorP == 15.9M && tipoP == "REX")
            {
                pauxDecimal = (area / areaPanel * cantP);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Panel Exterior Rey X de 15.9 mm x 1.22 x 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_PanelesTornilloStd += paux;
                paux_PanelesExterior += paux;
            }

            /// Canal Listón calibre 26 de 3.05 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // The two calibre 26 listón blocks split on size. This one applies when either
            // dimension is at most 3.05, and the next when both exceed 3.05, so only one of them
            // can produce a line for a given entry.
            if (tipoS == "CL26")
            {
                if (longitude <= 3.05M || width <= 3.05M)
                {
                    // Exact matches only; a separation other than 61 or 40.6 leaves auxDecimal at
                    // 0, and the line then carries just the luminaire allowance.
                    if (separacionADS == 61M)
                    {
                        auxDecimal = 0.537489922063961M * area;
                    }

                    if (separacionADS == 40.6M)
                    {
                        auxDecimal = 0.807558749899055M * area;
                    }

                    // Adds two channel pieces per luminaire on top of the area-based amount.
                    pauxDecimal = (lamparas * 2);
                }
            }
            else
            {
                pauxDecimal = 0;
            }
            // Example: a 3 × 4 area of 12 at separation 61 with 2 luminaires gives
            // 0.537489922063961 × 12 ≈ 6.45 plus 4. The total of 10.45 rounds up to 11 pieces.
            paux = System.Convert.ToInt32(Math.Ceiling(auxDecimal + pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Canal Listón calibre 26 de 3.05 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_CanalesListon += paux;
                // A plain assignment is enough because this block runs once; the value only has to
                // be non-zero for the calibre 16 wire choice.
                paux_CanalListon26305 = paux;
            }
            /// Canal Listón calibre 26 de 3.96 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (tipoS == "CL26")
            {
                if (longitude > 3.05M && width > 3.05M)
                {
                    if (separacionADS == 61M)
                    {
                        auxDecimal = 0.413975823811889M * area;
                    }

                    if (separacionADS == 40.6M)
                    {
                        auxDecimal = 0.62198338060407M * area;
                    }

                    // The longer-piece case adds one piece per luminaire instead of two.
                    pauxDecimal = (lamparas);
                }
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(auxDecimal + pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Canal Listón calibre 26 de 3.96 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_CanalesListon += paux;
            }

            /// Canal Listón calibre 20 de 3.96 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            if (tipoS == "CL20")
            {
                // Calibre 20 has no length split and applies whenever both dimensions are
                // positive; otherwise this block adds nothing. It uses the same area factors as
                // the 3.96 m calibre 26 block but adds two pieces per luminaire.
                if (longitude > 0M && width > 0M)
                {
                    if (separacionADS == 61M)
                    {
                        auxDecimal = 0.413975823811889M * area;
                    }

                    if (separacionADS == 40.6M)
                    {
                        auxDecimal = 0.62198338060407M * area;
                    }

                    pauxDecimal = (lamparas * 2);
                }
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(auxDecimal + pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Canal Listón calibre 20 de 3.96 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                paux_CanalesListon += paux;
            }
            /// Canaleta de Carga calibre 22 de 1 5/8'' x 3.96 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Keyed on the second suspension code, independent of tipoS, so load channel can
            // appear alongside any listón type. The luminaire count is added even when a dimension
            // is not positive, because that assignment sits outside the dimension check.
            if (tipoS2 == "C22")
            {
                if (longitude > 0M && width > 0M)
                {
                    auxDecimal = 0.206987911905945M * area;
                }

                pauxDecimal = (lamparas);
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(auxDecimal + pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Canaleta de Carga calibre 22 de 1 5/8'' x 3.96 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
                // Only this tally feeds the calibre 12 wire amount below.
                paux_CanaletaCargaCarlibre22 += paux;
            }
            /// Ángulo de amarre calibre 26 x 3.05 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Perimeter divided by the 3.05 piece length: a 4 × 3 entry gives 14 / 3.05 ≈ 4.59, so
            // 5 pieces. This block runs for every entry, whatever the panel or suspension codes.
            pauxDecimal = (longitude * new decimal(2) + width * new decimal(2)) / 3.05M;
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Ángulo de amarre calibre 26 x 3.05 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Alambre galv. calibre 12
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Weight in Kg from the load-channel count and height. With no load channel the
            // constant term still gives 0.4 × 0.037 = 0.0148, which rounds up to 1 Kg. With 3
            // channels and height 2.5 the result is (3 × 4.351648 × 2.5 + 0.4) × 0.037 ≈ 1.22, so
            // 2 Kg.
            pauxDecimal = ((paux_CanaletaCargaCarlibre22 * 4.351648M * height) + 0.4M) * 0.037M;
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Alambre galv. calibre 12";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Kg";
                products.Add(produt);
            }
            /// Alambre galv. calibre 16
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // The per-channel factor is 5 × 0.45 = 2.25 when a 3.05 m calibre 26 listón was
            // emitted, otherwise 6.491803 × 0.45 ≈ 2.921. The total listón count is multiplied by
            // this factor and by 0.016, so 10 channels with the 3.05 m piece give 0.36, rounded up
            // to 1 Kg. No listón at all gives 0 and no line.
            pauxDecimal = paux_CanalesListon;
            if (paux_CanalListon26305 != 0)
            {
                auxDecimal = new decimal(5) * 0.45M;
            }
            else
            {
                auxDecimal = 6.491803M * 0.45M;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal * auxDecimal * 0.016M));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Alambre galv. calibre 16";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Kg";
                products.Add(produt);
            }
            /// Esquinero Metálico calibre 26 de 2.44 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // One and a half corner pieces per luminaire, rounded up: 3 luminaires give 4.5, so 5.
            pauxDecimal = lamparas * 1.5M;
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Esquinero Metálico calibre 26 de 2.44 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Tornillo Std cuerda sencilla 6 x 1 1/8''
            paux = 0;
            pauxDecimal = 0;
            // Standard screws require the calibre 26 listón and a panel type other than PB or DG.
            // Only the standard-screw tally is used, so Permabase Flex and glass sheets contribute
            // nothing here in any case.
            if (tipoP != "PB" && tipoP != "DG" && tipoS == "CL26")
            {
                // With cantP exactly 2 the count is split. This short screw takes 18 or 22 per
                // pair of sheets, and the next block adds the longer screw at 36 or 44 per pair.
                // Any other cantP uses 36 or 44 per sheet here and nothing in the next block.
                if (cantP == 2)
                {
                    if (separacionADS == new decimal(61))
                    {
                        // The division is integer division, done before the decimal conversion, so
                        // an odd tally drops its last sheet: 7 sheets at separation 61 give 7 / 2
                        // = 3, times 18 = 54 screws.
                        pauxDecimal = (paux_PanelesTornilloStd / 2 * 18);
                    }
                    else
                    {
                        pauxDecimal = (paux_PanelesTornilloStd / 2 * 22);
                    }
                }
                else if (separacionADS == new decimal(61))
                {
                    pauxDecimal = (paux_PanelesTornilloStd * 36);
                }
                else
                {
                    pauxDecimal = (paux_PanelesTornilloStd * 44);
                }
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Tornillo Std cuerda sencilla 6 x 1 1/8''";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Tornillo Std cuerda sencilla 6 x 1 5/8''
            paux = 0;
            pauxDecimal = 0;
            // Runs only for the two-sheet case, with the same panel and listón conditions as the
            // short screw.
            if (tipoP != "PB" && tipoP != "DG" && tipoS == "CL26" && cantP == 2)
            {
                if (separacionADS == new decimal(61))
                {
                    pauxDecimal = (paux_PanelesTornilloStd / 2 * 36);
                }
                else
                {
                    pauxDecimal = (paux_PanelesTornilloStd / 2 * 44);
                }
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Tornillo Std cuerda sencilla 6 x 1 5/8''";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Tornillo estándar punta de broca 6 x 1 1/8''
            paux = 0;
            pauxDecimal = 0;
            // Drill-point screws follow the standard-screw rules but count only glass sheets, for
            // DG panels on calibre 26 listón.
            if (tipoP == "DG" && tipoS == "CL26")
            {
                if (cantP == 2)
                {
                    if (separacionADS == new decimal(61))
                    {
                        pauxDecimal = (paux_PanelesGlass / 2 * 18);
                    }
                    else
                    {
                        pauxDecimal = (paux_PanelesGlass / 2 * 22);
                    }
                }
                else if (separacionADS == new decimal(61))
                {
                    pauxDecimal = (paux_PanelesGlass * 36);
                }
                else
                {
                    pauxDecimal = (paux_PanelesGlass * 44);
                }
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Tornillo estándar punta de broca 6 x 1 1/8''";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Tornillo estándar punta de broca 6 x 1 5/8''
            paux = 0;
            pauxDecimal = 0;
            if (tipoP == "DG" && tipoS == "CL26" && cantP == 2)
            {
                if (separacionADS == new decimal(61))
                {
                    pauxDecimal = (paux_PanelesGlass / 2 * 36);
                }
                else
                {
                    pauxDecimal = (paux_PanelesGlass / 2 * 44);
                }
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Tornillo estándar punta de broca 6 x 1 5/8''";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Tornillo para Permabase
            paux = 0;
            pauxDecimal = 0;
            // Applies to PB or PBF only on calibre 20 listón, at 64 screws per Permabase sheet; on
            // calibre 26 no Permabase screw line is produced.
            if (tipoP == "PB" || tipoP == "PBF")
            {
                if (tipoS == "CL20")
                {
                    pauxDecimal = (paux_PanelesPermabase * 64);
                }
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Tornillo para Permabase";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            
            /// Taquetes fijadores
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Two anchors per separation interval across the width, with the separation divided by
            // 100. Width 3 and separation 61 give 3 / 0.61 × 2 ≈ 9.84, so 10. A separation of 0
            // throws DivideByZeroException, which is not caught.
            pauxDecimal = width / (System.Convert.ToDecimal(separacionADS) / new decimal(100)) * new decimal(2) * (decimal.One);
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Taquetes fijadores";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Pzas";
                products.Add(produt);
            }
            /// Cinta de Papel para juntas de 2 1/16'' x 76.25 m 
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Only regular and fire sheets take paper tape. Finish level 0 sets the per-sheet
            // factor to 0 and suppresses the line, while any other level uses 3.76. Ten sheets at
            // a non-zero level give 37.6 / 76.25 ≈ 0.49, so 1 roll.
            pauxDecimal = (paux_PanelesRegulares + paux_PanelesFire);
            if (levelAcabado == 0)
            {
                auxDecimal = 0M;
            }
            else
            {
                auxDecimal = 3.76M;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal * auxDecimal / 76.25M));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Cinta de Papel para juntas de 2 1/16'' x 76.25 m ";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Rollos";
                products.Add(produt);
            }
            /// Cinta de fibra de vidrio de 2'' x 45.7 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Water sheets only, at 3.76 per sheet over the 45.7 roll length: 20 sheets give 75.2
            // / 45.7 ≈ 1.65, so 2 rolls.
            pauxDecimal = paux_PanelesWater * 3.76M / 45.7M;
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Cinta de fibra de vidrio de 2'' x 45.7 m ";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Rollos";
                products.Add(produt);
            }
            /// Cinta de fibra de vidrio de 3'' x 45.7 m
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // The 3'' tape covers exterior, glass and Permabase sheets together, with the same
            // per-sheet factor as the 2'' tape.
            pauxDecimal = (((paux_PanelesExterior + paux_PanelesGlass + paux_PanelesPermabase) * 3.76M) / 45.7M);
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Cinta de fibra de vidrio de 3'' x 45.7 m";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Rollos";
                products.Add(produt);
            }
            /// Cumpuesto Estándar Plus para juntas de 21.8 Kg
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Sheet count times sheet area, times a factor per finish level, divided by the 21.8
            // box weight. Levels outside 0 to 5 keep the factor at 0 and add no line. Ten sheets
            // at level 4 give 29.768 × 0.678 ≈ 20.18, over 21.8 ≈ 0.93, so 1 box.
            pauxDecimal = (paux_PanelesRegulares + paux_PanelesFire) * areaPanel;
            if (levelAcabado == 0)
            {
                auxDecimal = 0M;
            }

            if (levelAcabado == 1)
            {
                auxDecimal = 0.5M;
            }

            if (levelAcabado == 2)
            {
                auxDecimal = 0.55M;
            }

            if (levelAcabado == 3)
            {
                auxDecimal = 0.608M;
            }

            if (levelAcabado == 4)
            {
                auxDecimal = 0.678M;
            }

            if (levelAcabado == 5)
            {
                auxDecimal = 1.4M;
            }

            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal * auxDecimal / 21.8M));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Cumpuesto Estándar Plus para juntas de 21.8 Kg";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Cajas";
                products.Add(produt);
            }
            /// Recubrimiento base cemento
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Water, exterior and glass sheets only, converted back to area and tripled, then
            // divided by 22.7 per bag: 5 sheets give 44.652 / 22.7 ≈ 1.97, so 2 bags.
            pauxDecimal = (paux_PanelesWater + paux_PanelesExterior + paux_PanelesGlass) * areaPanel * 3;
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal / 22.7M));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Recubrimiento base cemento";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "Bultos";
                products.Add(produt);
            }
            /// Aislamiento de Fibra de vidrio R-19
            paux = 0;
            pauxDecimal = 0;
            auxDecimal = 0;
            // Insulation equals the area rounded up when the insulation code is exactly FV, so
            // 12.5 becomes 13 m2; any other code adds nothing.
            if (PLCAisSusp == "FV")
            {
                pauxDecimal = area;
            }
            else
            {
                pauxDecimal = 0;
            }
            paux = System.Convert.ToInt32(Math.Ceiling(pauxDecimal));
            if (paux > 0)
            {
                produt = new PRProduct();
                produt.Name = "Aislamiento de Fibra de vidrio R-19";
                produt.Quantity = paux;
                produt.MaterialType = 1;
                produt.Unit = "m2";
                products.Add(produt);
            }
            // Lines appear in block order, but a line is skipped whenever its quantity rounds to 0
            // or less, so callers cannot rely on a material's position in the list.
            return products;
        }

        /// <summary>
        /// Returns "DATO INVALIDO" when any of five fields is empty or a single space, or when the
        /// availability check returns something other than "OK" or "Disponible sobre pedido";
        /// otherwise it returns whatever validaX12PLR returned. Any exception, including one from a
        /// null entry, yields "ERROR". A null field passes the blank checks because null equals
        /// neither "" nor " ", and other whitespace such as two spaces also passes.
        /// </summary>
        public static string ValidaIngresoPLRQ9oV12(CalculationEntry entry)
        {
            string ValidaMensaje = "";
            try
            {
                string PLRDimPlaf, PLRTipoPlaf, PLRModeloPlaf, PLRDimSusp, PLRTipoSusp;
                PLRDimPlaf = entry.PLRDimPlaf;
                PLRTipoPlaf = entry.PLRTipoPlaf;
                PLRModeloPlaf = entry.PLRModeloPlaf;
                PLRDimSusp = entry.PLRDimSusp;
                PLRTipoSusp = entry.PLRTipoSusp;
                // Both helper results are computed before any field is checked, so the helpers run
                // even for blank input, and an exception from either is turned into "ERROR" by the
                // catch below.
                string validaDisponible = ValidaDisponibilidadPLRVQ10oV15(entry);
                string validaRestriccion = validaX12PLR(entry);
                // Each nested level rejects one field. The nesting order only decides which field
                // is checked first, since every failure yields the same message.
                if (PLRDimPlaf != "" && PLRDimPlaf != " ")
                {
                    if (PLRTipoPlaf != "" && PLRTipoPlaf != " ")
                    {
                        if (PLRModeloPlaf != "" && PLRModeloPlaf != " ")
                        {
                            if (PLRDimSusp != "" && PLRDimSusp != " ")
                            {
                                if (PLRTipoSusp != "" && PLRTipoSusp != " ")
                                {
                                    // Availability decides the result: only these two exact
                                    // strings let the restriction result through.
                                    if (validaDisponible == "OK" || validaDisponible == "Disponible sobre pedido")
                                    {
                                        ValidaMensaje = validaRestriccion;
                                    }
                                    else
                                    {
                                        ValidaMensaje = "DATO INVALIDO";
                                    }
                                }
                                else
                                {
                                    ValidaMensaje = "DATO INVALIDO";
                                }
                            }
                            else
                            {
                                ValidaMensaje = "DATO INVALIDO";
                            }
                        }
                        else
                        {
                            ValidaMensaje = "DATO INVALIDO";
                        }
                    }
                    else
                    {
                        ValidaMensaje = "DATO INVALIDO";
                    }
                }
                else
                {
                    ValidaMensaje = "DATO INVALIDO";
                }
            }
            catch
            {
                // The catch takes every exception type and returns the same string, so callers
                // cannot tell parse, null or helper failures apart.
                ValidaMensaje = "ERROR";
                return ValidaMensaje;
            }
            return ValidaMensaje;
        }
    }
}
