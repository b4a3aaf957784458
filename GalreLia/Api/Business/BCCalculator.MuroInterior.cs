/*
 * Turns one interior-wall entry into a bill of materials: a list of PRProduct lines, each with a
 * name, a whole-number quantity, a material type and a unit. calculateMuroInt parses the wall
 * length and height and multiplies them into a wall area. It then walks fixed sections in order:
 * panels for up to two facing layers, studs and channels chosen by the stud code, corner pieces, J
 * trim, screws, anchors, tapes, joint compound, base coat and insulation. The panel sections fill
 * running counters that the later screw, tape, compound and base-coat sections read, so the panel
 * sections must run first. Each quantity is rounded up with Math.Ceiling, and a line is added only
 * when that rounded count is above zero.
 */
using GalreLia.Shared.ViewModels;
using System;
using System.Collections.Generic;

namespace GalreLia.Api.Business
{
    public partial class BCCalculator
    {
        /// <summary>
        /// Static and keeps everything in locals, so calls share no state; each call builds and
        /// returns a new list. Throws when the wall length or height string is null or not a
        /// number, and divides by the stud separation over 100 in the anchor section, which runs on
        /// every call, so a zero separation throws DivideByZeroException. Convert.ToInt32 throws
        /// OverflowException if any rounded quantity exceeds the Int32 range.
        /// </summary>
        public static List<PRProduct> calculateMuroInt(CalculationEntry entry)
        {
            // Reused holder: every section assigns a fresh PRProduct before filling it, so lines
            // already added to the list are not modified afterwards, and this first instance is
            // never added.
            PRProduct iProduct = new PRProduct();
            List<PRProduct> prdctoList = new List<PRProduct>();

            // Wall length and height, compared against the 2.44 m and 3.05 m piece lengths, and
            // their product as the wall area; area drives panels, studs and insulation, while
            // length alone drives channels, trim, blocking and anchors.
            Decimal cVMLbase = 0;
            Decimal cVH = 0;
            Decimal cAreaTotalM2 = 0;

            int cIcantP1 = 0;
            int cIcantP2 = 0;
            // Scratch count reused by every section: each one resets it, fills it with a
            // rounded-up quantity, and adds a product only when it is above zero.
            int cNumPlaca = 0;
            int cIgrueso = 0;
            int cIcantregchic = 0;
            int cNum_postes = 0;
            // Running total of R, LR, RF, RFC, RFX, RH and RHX panels, that is, every panel block
            // except PB and PBF; the ply-based screw formulas divide it by the ply count.
            int cNumPltotal = 0;
            // PB and PBF panels only, at either thickness; read only by the PB screw section, at
            // 44 screws per panel.
            int cNum_permabase = 0;
            // Panels that take paper tape and joint compound: the R, LR, RF, RFC and RFX blocks,
            // but neither RH/RHX nor PB/PBF.
            int cNum_pedor = 0;
            // Panels that take base coat: the RH, RHX, PB and PBF blocks.
            int cNum_pedor_x = 0;
            // RH and RHX panels; sizes the 2-inch fibreglass tape.
            int cNum_pedor_corro = 0;
            // PB and PBF panels; sizes the 3-inch fibreglass tape.
            int cNum_pedor_glass = 0;
            Decimal cEsp1 = 0;
            Decimal cEsp_extra = 0;
            string cTip_Placa1 = "";
            string cTip_Placa2 = "";
            string cTip_Aislamiento = "";
            string cTip_Omega = "";
            string cBlocks = "";
            string cEspBlocks = "";

            // Fractional per-layer panel figures; each pair is summed before rounding, so two
            // layers that each need 0.4 of a sheet order 1 sheet, not 2.
            Decimal numplacaRegular12 = 0;
            Decimal numplacaRegular12_2 = 0;
            Decimal numplacaRegular16 = 0;
            Decimal numplacaRegular16_2 = 0;
            Decimal numplacalightrey12 = 0;
            Decimal numplacalightrey12_2 = 0;
            Decimal numplacafirerey12 = 0;
            Decimal numplacafirerey12_2 = 0;
            Decimal numplacafirereyC12 = 0;
            Decimal numplacafirereyC12_2 = 0;
            Decimal numplacafirereyC15 = 0;
            Decimal numplacafirereyC15_2 = 0;
            Decimal numplacafirereyX15 = 0;
            Decimal numplacafirereyX15_2 = 0;
            Decimal numplacawaterrey12 = 0;
            Decimal numplacawaterrey12_2 = 0;
            Decimal numplacawaterreyX15 = 0;
            Decimal numplacawaterreyX15_2 = 0;
            Decimal numplacaglass12 = 0;
            Decimal numplacaglass12_2 = 0;
            Decimal numplacaglass15 = 0;
            Decimal numplacaglass15_2 = 0;
            Decimal numplacapbagbolflex12 = 0;
            Decimal numplacapbagbolflex12_2 = 0;
            // Stud and channel figures, one per width and family; each holds a studs-per-m² factor
            // or a count of 3.05 m pieces for the code that matched.
            Decimal numpostef4 = 0;
            Decimal numposte4 = 0;
            Decimal numpostef6q = 0;
            Decimal numposte6q = 0;
            Decimal numpostef9 = 0;
            Decimal numposte9 = 0;
            Decimal numposte15 = 0;
            Decimal numcanalesuperior4 = 0;
            Decimal numcanalinferior4 = 0;
            Decimal numcanalesuperior6q = 0;
            Decimal numcanalesuperior9 = 0;
            Decimal numcanalesuperior15 = 0;
            Decimal numpfachadaf6q = 0;
            Decimal numpfachadaf9 = 0;
            Decimal numpfachadaf15 = 0;
            Decimal numcanalMf6q = 0;
            Decimal numcanalMf9 = 0;
            Decimal numcanalMf15 = 0;
            Decimal numesqcorto = 0;
            Decimal numlargom = 0;
            Decimal numchicochico12reg1 = 0;
            Decimal numchicochico12reg2 = 0;
            Decimal numchicochico16reg1 = 0;
            Decimal numchicochico16reg2 = 0;
            Decimal numchicochicotorni = 0;
            Decimal numchicochicotorni_2 = 0;

            // decimal.Parse uses the current thread culture, so a length written with a different
            // decimal separator may be read differently or rejected; null throws
            // ArgumentNullException and text that is not a number throws FormatException.
            cVMLbase = decimal.Parse(entry.WallLongitude);
            cVH = decimal.Parse(entry.WallHeight);

            // Door, window and edge counts add fixed extras to studs, channels, corner pieces and
            // screws, independent of the wall's size.
            int cPuertas = entry.DoorCount;
            int cVentanas = entry.WindowCount;
            int cAristas = entry.Aristas;

            // Blocking is added only when this string is exactly "SI"; string == is ordinal and
            // case-sensitive, so "si" adds no blocking material.
            cBlocks = entry.SolidBlocks;

            // Layer 1 ply count, thickness in mm and panel type code. Thickness is compared by
            // decimal value, so 12.70 matches 12.7, but a thickness other than 12.7 or 15.9
            // matches no panel block.
            cIcantP1 = entry.MICantP1;
            cEsp1 = entry.MIEspP1;
            cTip_Placa1 = entry.MITipoP1;//nombre de la placa
            // Assembly count: every stud, channel and anchor quantity is multiplied by it, so zero
            // removes all of them while the opening extras in the 7 x 7/16 screw count remain.
            cIcantregchic = entry.MICantB;
            // Appending to the empty string turns a null stud code into "" instead of null, so the
            // equality tests below simply match nothing. Codes come in PM26 widths 410, 635, 920
            // and 1524, PV20 widths 635 and 920, and PF20 widths 635, 920 and 1524; a single
            // string can match at most one.
            cTip_Omega += entry.MITipoB;

            // Stud separation in cm: only 61, 40.6 and 30.48 select a studs-per-m² factor, 61 also
            // picks 36 rather than 44 screws per panel, and dividing by 100 gives the metre
            // spacing for blocking and anchors.
            cEsp_extra = entry.MISepB;
            // Only "FV" produces insulation: R-11 with the 920PM26 or 920PV20 studs and R-8 for
            // any other code.
            cTip_Aislamiento = entry.MIAisB;
            // Layer 2 mirrors layer 1; a zero ply count zeroes its panel share, and the layer-2 J
            // trim also needs a positive count.
            cIcantP2 = entry.MICantP2;
            decimal cEsp2 = entry.MIEspP2;
            cTip_Placa2 = entry.MITipoP2;//nombre de la placa
            // Blocking spacing as text; only "1/2" or "0.5" and "1/3" or "0.333333333333333" are
            // recognised, and any other value adds no blocking even when blocking is on.
            cEspBlocks = entry.BlockSeparation;
            // Finish level: 0 drops paper tape and compound, 1 to 5 each pick a compound rate, and
            // any other nonzero value still orders paper tape but no compound.
            cIgrueso = entry.FinishLevel;//nivel de acabado
            //CALCULO AREA PARED
            cAreaTotalM2 = cVMLbase * cVH;
            /// <summary>
            /// ///PLACAS
            /// </summary>
            if (cEsp1 == 12.7M && cTip_Placa1 == "R")
            {
                numplacaRegular12 = 0;
                // Sheets per layer are wall area / 2.9768 (1.22 × 2.44 m) × plies. Example: 5 m ×
                // 2.44 m = 12.2 m² gives 4.098 per ply, so 2 plies give 8.197; a 1-ply 12.7 R
                // layer 2 adds 4.098, and the sum 12.295 rounds up to 13.
                numplacaRegular12 = cAreaTotalM2 / 2.9768M * cIcantP1;
            }
            else
            {
                numplacaRegular12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "R")
            {
                numplacaRegular12_2 = 0;
                numplacaRegular12_2 = cAreaTotalM2 / 2.9768M * cIcantP2;
            }
            else
            {
                numplacaRegular12_2 = 0;
            }

            cNumPlaca = 0;
            // Summing both layers before rounding gives one combined line when both faces use the
            // same panel, and the same pattern repeats for every panel block below.
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacaRegular12 + numplacaRegular12_2));

            if (cNumPlaca > 0)
            {
                // Panels are the only products here with material type 1; every later line uses
                // type 2.
                iProduct = new PRProduct();
                iProduct.Name = "Panel Regular de 12.7 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                // R panels count toward both the screw total and the paper-tape and compound
                // total.
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            // Each block needs both thickness and type to match, and no two blocks share a pair,
            // so a layer feeds at most one panel line.
            if (cEsp1 == 15.9M && cTip_Placa1 == "R")
            {
                numplacaRegular16 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacaRegular16 = 0;
            }

            if (cEsp2 == 15.9M && cTip_Placa2 == "R")
            {
                numplacaRegular16_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacaRegular16_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacaRegular16 + numplacaRegular16_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Regular de 15.9 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            // LR exists only at 12.7 mm; an LR layer at 15.9 mm orders no panels, although its
            // thickness still adds 5/8-inch J trim.
            if (cEsp1 == 12.7M && cTip_Placa1 == "LR")
            {
                numplacalightrey12 = 0;
                numplacalightrey12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacalightrey12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "LR")
            {
                numplacalightrey12_2 = 0;
                numplacalightrey12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacalightrey12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacalightrey12 + numplacalightrey12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Light Rey de 12.7 mm x 1.22 m x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            // RF exists only at 12.7 mm, and RFC below is offered at both 12.7 and 15.9 mm as
            // separate lines.
            if (cEsp1 == 12.7M && cTip_Placa1 == "RF")
            {
                numplacafirerey12 = 0;
                numplacafirerey12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacafirerey12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "RF")
            {
                numplacafirerey12_2 = 0;
                numplacafirerey12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacafirerey12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacafirerey12 + numplacafirerey12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Fire Rey de 12.7 mm x 1.22 m x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            if (cEsp1 == 12.7M && cTip_Placa1 == "RFC")
            {
                numplacafirereyC12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacafirereyC12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "RFC")
            {
                numplacafirereyC12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacafirereyC12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacafirereyC12 + numplacafirereyC12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Fire Rey C de 12.7 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            if (cEsp1 == 15.9M && cTip_Placa1 == "RFC")
            {
                numplacafirereyC15 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacafirereyC15 = 0;
            }

            if (cEsp2 == 15.9M && cTip_Placa2 == "RFC")
            {
                numplacafirereyC15_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacafirereyC15_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacafirereyC15 + numplacafirereyC15_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Fire Rey C de 15.9 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            // RFX exists only at 15.9 mm and, like RF and RFC, feeds the screw total and the
            // paper-tape and compound total.
            if (cEsp1 == 15.9M && cTip_Placa1 == "RFX")
            {
                numplacafirereyX15 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacafirereyX15 = 0;
            }

            if (cEsp2 == 15.9M && cTip_Placa2 == "RFX")
            {
                numplacafirereyX15_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacafirereyX15_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacafirereyX15 + numplacafirereyX15_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Fire Rey X de 15.9 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor += cNumPlaca;
            }

            // RH panels stay out of the paper-tape and compound counter; they count toward the
            // screw total, the 2-inch fibreglass tape and base coat.
            if (cEsp1 == 12.7M && cTip_Placa1 == "RH")
            {
                numplacawaterrey12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacawaterrey12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "RH")
            {
                numplacawaterrey12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacawaterrey12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacawaterrey12 + numplacawaterrey12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Water Rey de 12.7 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor_corro += cNumPlaca;
                cNum_pedor_x += cNumPlaca;
            }

            // RHX exists only at 15.9 mm and feeds the same three counters as RH.
            if (cEsp1 == 15.9M && cTip_Placa1 == "RHX")
            {
                numplacawaterreyX15 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacawaterreyX15 = 0;
            }

            if (cEsp2 == 15.9M && cTip_Placa2 == "RHX")
            {
                numplacawaterreyX15_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacawaterreyX15_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacawaterreyX15 + numplacawaterreyX15_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Water Rey X de 15.9 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNumPltotal += cNumPlaca;
                cNum_pedor_corro += cNumPlaca;
                cNum_pedor_x += cNumPlaca;
            }

            // Type PB orders one product at 12.7 mm and a different one at 15.9 mm; PB and PBF
            // panels are kept out of cNumPltotal and instead feed cNum_permabase, the 3-inch tape
            // and base coat.
            if (cEsp1 == 12.7M && cTip_Placa1 == "PB")
            {
                numplacaglass12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacaglass12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "PB")
            {
                numplacaglass12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacaglass12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacaglass12 + numplacaglass12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Permabase de 12.7 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNum_permabase += cNumPlaca;
                cNum_pedor_glass += cNumPlaca;
                cNum_pedor_x += cNumPlaca;
            }

            if (cEsp1 == 15.9M && cTip_Placa1 == "PB")
            {
                numplacaglass15 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacaglass15 = 0;
            }

            if (cEsp2 == 15.9M && cTip_Placa2 == "PB")
            {
                numplacaglass15_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacaglass15_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacaglass15 + numplacaglass15_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Glass Rey de 15.9 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNum_permabase += cNumPlaca;
                cNum_pedor_glass += cNumPlaca;
                cNum_pedor_x += cNumPlaca;
            }

            // PBF exists only at 12.7 mm and feeds the same counters as PB.
            if (cEsp1 == 12.7M && cTip_Placa1 == "PBF")
            {
                numplacapbagbolflex12 = (cAreaTotalM2 / 2.9768M) * cIcantP1;
            }
            else
            {
                numplacapbagbolflex12 = 0;
            }

            if (cEsp2 == 12.7M && cTip_Placa2 == "PBF")
            {
                numplacapbagbolflex12_2 = (cAreaTotalM2 / 2.9768M) * cIcantP2;
            }
            else
            {
                numplacapbagbolflex12_2 = 0;
            }

            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numplacapbagbolflex12 + numplacapbagbolflex12_2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Panel Permabase Flex de 12.7 mm x 1.22 x 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 1;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
                cNum_permabase += cNumPlaca;
                cNum_pedor_glass += cNumPlaca;
                cNum_pedor_x += cNumPlaca;
            }

            /// <summary>
            /// ///POSTES
            /// </summary>
            if (cTip_Omega == "410PM26")
            {
                // Stud length follows wall height: up to 2.44 m orders the 2.44 m stud, taller
                // walls the 3.05 m stud in the next block. A separation other than 61, 40.6 or
                // 30.48 leaves the factor at 0, so only the opening and edge extras are ordered.
                if (cVH <= 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpostef4 = 0.7210623M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpostef4 = 1.05944844M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpostef4 = 1.39460651M;
                    }

                    cNumPlaca = 0;
                    // Two studs per door, window and edge are added to the area count and the sum
                    // is scaled by assemblies before rounding. Example: 12.2 m² × 0.7210623 =
                    // 8.797, plus 1 door, 1 window and 2 edges (8) gives 16.797, which with 1
                    // assembly rounds up to 17.
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling((numpostef4 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic));

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 4.10 cm y 2.44 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        // cNum_postes sums the studs from whichever stud block runs; the 7 x 7/16
                        // and extra-flat screw formulas use 4 screws per stud.
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpostef4 = 0;
                }
            }

            if (cTip_Omega == "410PM26")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        // Walls over 2.44 m use a smaller set of per-m² factors, paired with the
                        // 3.05 m stud.
                        numposte4 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numposte4 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numposte4 = 1.12568521147971M;
                    }
                    cNumPlaca = 0;
                    // Here the per-assembly figure is rounded up first and then multiplied, so
                    // with 2 assemblies 16.3 becomes 17 × 2 = 34 rather than ceiling(32.6) = 33;
                    // every stud block from here on uses this order.
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numposte4 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 4.10 cm y 3.05 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numposte4 = 0;
                }
            }

            // 635PM26 repeats the 410PM26 rules under its own names; the two height branches
            // exclude each other, so one stud length is ordered per call.
            if (cTip_Omega == "635PM26")
            {
                if (cVH <= 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpostef6q = 0.7210623M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpostef6q = 1.05944844M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpostef6q = 1.39460651M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpostef6q * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 6.35 cm y 2.44 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpostef6q = 0;
                }
            }

            if (cTip_Omega == "635PM26")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numposte6q = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numposte6q = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numposte6q = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numposte6q * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 6.35 cm y 3.05 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numposte6q = 0;
                }
            }

            // 920PM26 uses the same factors; the 920 codes also switch the insulation to R-11.
            if (cTip_Omega == "920PM26")
            {
                if (cVH <= 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpostef9 = 0.7210623M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpostef9 = 1.05944844M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpostef9 = 1.39460651M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpostef9 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 9.20 cm y 2.44 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpostef9 = 0;
                }
            }

            if (cTip_Omega == "920PM26")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numposte9 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numposte9 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numposte9 = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numposte9 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 9.20 cm y 3.05 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numposte9 = 0;
                }
            }

            // 1524PM26 has only the over-2.44 m branch; at 2.44 m or less no stud is ordered and
            // cNum_postes stays 0, leaving its 7 x 7/16 screws to blocking and openings.
            if (cTip_Omega == "1524PM26")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numposte15 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numposte15 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numposte15 = 1.12568521147971M;
                    }
                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numposte15 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Metálico calibre 26 de 15.24 cm y 3.05 m ";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numposte15 = 0;
                }
            }
            /// <summary>
            /// ///CANALES
            /// </summary>
            numcanalesuperior4 = 0;
            numcanalinferior4 = 0;
            cNumPlaca = 0;
            // Top and bottom channel is twice the wall length plus 2 m per window, in 3.05 m
            // pieces, times assemblies. Example: a 5 m wall with 1 window gives 12 / 3.05 = 3.934
            // pieces.
            if (cTip_Omega == "410PM26")
            {
                numcanalesuperior4 = (cVMLbase * 2 + cVentanas * 2) / 3.05M * cIcantregchic;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        // Half-spacing blocking adds half the wall length plus 0.3 m for half the
                        // stud spaces. At 5 m and 61 cm: 5 / 0.61 = 8.197 spaces, / 2 × 0.3 =
                        // 1.230, plus 2.5 = 3.730, / 3.05 = 1.223; with the 3.934 above, 5.157
                        // rounds up to 6.
                        numcanalinferior4 = (cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M * cIcantregchic;
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        // Third-spacing blocking uses 1.5 times the length and 1.5 times the
                        // spaces × 0.3 m; the same 5 m wall at 61 cm gives (7.5 + 3.689) / 3.05 =
                        // 3.668 pieces.
                        numcanalinferior4 = (cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M * cIcantregchic;
                    }
                }

                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalesuperior4 + numcanalinferior4));

                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Amarre calibre 26 de 4.10 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalesuperior4 = 0;
            }

            if (cTip_Omega == "635PM26")
            {
                // The other widths add blocking to one figure and multiply by assemblies only at
                // rounding, which yields the same count as the 410 split into two variables.
                numcanalesuperior6q = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalesuperior6q = numcanalesuperior6q + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalesuperior6q = numcanalesuperior6q + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalesuperior6q * cIcantregchic));
                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Amarre calibre 26 de 6.35 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalesuperior6q = 0;
            }

            if (cTip_Omega == "920PM26")
            {
                numcanalesuperior9 = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalesuperior9 = numcanalesuperior9 + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalesuperior9 = numcanalesuperior9 + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalesuperior9 * cIcantregchic));
                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Amarre calibre 26 de 9.20 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalesuperior9 = 0;
            }

            // Unlike its studs, the 1524PM26 channel is ordered at any wall height.
            if (cTip_Omega == "1524PM26")
            {
                numcanalesuperior15 = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalesuperior15 = numcanalesuperior15 + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalesuperior15 = numcanalesuperior15 + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalesuperior15 * cIcantregchic));

                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Amarre calibre 26 de 15.24 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalesuperior15 = 0;
            }

            // PV20 studs use the same factors and extras as PM26 under their own names; no channel
            // section and neither the 7 x 7/16 nor the extra-flat screw section lists the PV20
            // codes.
            if (cTip_Omega == "635PV20")
            {
                if (cVH <= 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf6q = 0.7210623M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf6q = 1.05944844M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf6q = 1.39460651M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf6q * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Viga calibre 20 de 6.35 cm y 2.44 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf6q = 0;
                }
            }

            // numpfachadaf6q is shared with the 635PF20 block, but only one code can match per
            // call, so no value carries between them.
            if (cTip_Omega == "635PV20")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf6q = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf6q = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf6q = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf6q * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Viga calibre 20 de 6.35 cm y 3.05 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf6q = 0;
                }
            }

            if (cTip_Omega == "920PV20")
            {
                if (cVH <= 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf9 = 0.7210623M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf9 = 1.05944844M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf9 = 1.39460651M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf9 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Viga calibre 20 de 9.20 cm y 2.44 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf9 = 0;
                }
            }

            if (cTip_Omega == "920PV20")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf9 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf9 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf9 = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf9 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Viga calibre 20 de 9.20 cm y 3.05 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf9 = 0;
                }
            }

            // PF20 studs are ordered only for walls over 2.44 m; shorter PF20 walls still get load
            // channels, screws and the other items.
            if (cTip_Omega == "635PF20")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf6q = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf6q = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf6q = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf6q * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);

                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Fachada calibre 20 de 6.35 cm y 3.05 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf6q = 0;
                }
            }

            if (cTip_Omega == "920PF20")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf9 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf9 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf9 = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf9 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);
                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Fachada calibre 20 de 9.20 cm y 3.05 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf9 = 0;
                }
            }

            if (cTip_Omega == "1524PF20")
            {
                if (cVH > 2.44M)
                {
                    if (cEsp_extra == 61)
                    {
                        numpfachadaf15 = 0.587489922063961M;
                    }
                    if (cEsp_extra == 40.6M)
                    {
                        numpfachadaf15 = 0.857558749899055M;
                    }
                    if (cEsp_extra == 30.48M)
                    {
                        numpfachadaf15 = 1.12568521147971M;
                    }

                    cNumPlaca = 0;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numpfachadaf15 * cAreaTotalM2 + cPuertas * 2 + cVentanas * 2 + cAristas * 2) * cIcantregchic);
                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Poste Fachada calibre 20 de 15.24 cm y 3.05 m";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                        cNum_postes += cNumPlaca;
                    }
                }
                else
                {
                    numpfachadaf15 = 0;
                }
            }
            /// <summary>
            /// ///CANALES FIJOS
            /// </summary>
            if (cTip_Omega == "635PF20")
            {
                // PF20 load channels follow the same length, window and blocking formula as the
                // tie channels, scaled by assemblies when rounding.
                numcanalMf6q = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalMf6q = numcanalMf6q + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalMf6q = numcanalMf6q + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalMf6q * cIcantregchic));

                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Carga calibre 22 de 6.35 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalMf6q = 0;
            }

            if (cTip_Omega == "920PF20")
            {
                numcanalMf9 = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalMf9 = numcanalMf9 + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalMf9 = numcanalMf9 + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalMf9 * cIcantregchic));
                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Carga calibre 22 de 9.20 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalMf9 = 0;
            }

            if (cTip_Omega == "1524PF20")
            {
                numcanalMf15 = (cVMLbase * 2 + cVentanas * 2) / 3.05M;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numcanalMf15 = numcanalMf15 + ((cVMLbase / 2M + cVMLbase / (cEsp_extra / 100M) / 2M * 0.3M) / 3.05M);
                    }

                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numcanalMf15 = numcanalMf15 + ((cVMLbase * 1.5M + cVMLbase / (cEsp_extra / 100M) * 1.5M * 0.3M) / 3.05M);
                    }
                }
                cNumPlaca = 0;
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numcanalMf15 * cIcantregchic));

                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Canal de Carga calibre 22 de 15.24 cm y 3.05 m";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }
            else
            {
                numcanalMf15 = 0;
            }
            /// <summary>
            /// ///ESQUINEROS
            /// </summary>
            if (cVH <= 2.44M)
            {
                numesqcorto = 0;
                // Short corner pieces start at one per edge, and only for walls up to 2.44 m.
                numesqcorto = System.Convert.ToDecimal(cAristas);
            }
            else
            {
                numesqcorto = 0;
            }

            cNumPlaca = 0;
            // Every door adds 5 and every window 6 short corner pieces at any height. Example: 2
            // edges, 1 door and 1 window give 13 at 2.44 m but 11 at 3 m.
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numesqcorto + cPuertas * 5 + cVentanas * 6));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Esquinero Metálico calibre 26 de 2.44 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }
            else
            {
                numesqcorto = 0;
            }

            numlargom = 0;
            // Long corner pieces: one per edge up to 3.05 m, and above that edges × height / 3.05.
            // Example: 4 m with 2 edges gives 2.623, rounded up to 3; walls up to 2.44 m order
            // none.
            if (cVH > 2.44M && cVH <= 3.05M)
            {
                numlargom = System.Convert.ToDecimal(cAristas);
            }
            if (cVH > 3.05M)
            {
                numlargom = cVH / 3.05M * System.Convert.ToDecimal(cAristas);
            }
            cNumPlaca = 0;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numlargom));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Esquinero Metálico calibre 26 de 3.05 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }
            else
            {
                numlargom = 0;
            }

            cNumPlaca = 0;
            if (cEsp1 == 12.7M)
            {
                // 1/2-inch J trim is wall length in 3.05 m pieces per 12.7 mm layer; layer 1
                // counts on thickness alone, layer 2 also needs plies. Example: 5 m gives 1.639
                // per layer, 3.279 for both, rounded up to 4.
                numchicochico12reg1 = cVMLbase / 3.05M;
            }
            if (cEsp2 == 12.7M && cIcantP2 > 0)
            {
                numchicochico12reg2 = cVMLbase / 3.05M;
            }
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochico12reg1 + numchicochico12reg2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Reborde ''J''  de 1/2'' de espesor y 3.05 m ";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }
            else
            {
                numchicochico12reg1 = 0;
            }

            cNumPlaca = 0;
            // 5/8-inch J trim applies the same rule to 15.9 mm layers, so a wall with one layer of
            // each thickness orders both trims.
            if (cEsp1 == 15.9M)
            {
                numchicochico16reg1 = cVMLbase / 3.05M;
            }
            if (cEsp2 == 15.9M && cIcantP2 > 0)
            {
                numchicochico16reg2 = cVMLbase / 3.05M;
            }
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochico16reg1 + numchicochico16reg2));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Reborde ''J''  de 5/8'' de espesor y 3.05 m ";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }
            else
            {
                numchicochico16reg1 = 0;
            }

            cNumPlaca = 0;
            numchicochico16reg2 = 0;
            cNumPlaca = 0;
            // 7 x 7/16 screws for the PM26 codes: 4 per stud, 6 times the blocking count, 20 per
            // window and 12 per door. Example: 17 studs, half-spacing blocking on 5 m at 61 cm
            // (24.59), 1 window and 1 door give 68 + 24.59 + 20 + 12 = 124.59, rounded up to 125.
            if (cTip_Omega == "410PM26" || cTip_Omega == "635PM26" || cTip_Omega == "920PM26" || cTip_Omega == "1524PM26")
            {
                numchicochicotorni = cNum_postes * 4;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        numchicochicotorni_2 = cVMLbase / (cEsp_extra / new decimal(100)) / new decimal(2) * new decimal(6);
                    }
                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        // Third spacing triples the half-spacing blocking term: 8.197 × 1.5 × 6 =
                        // 73.77 for the same 5 m wall.
                        numchicochicotorni_2 = cVMLbase / (cEsp_extra / new decimal(100)) * 1.5M * new decimal(6);
                    }
                }
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni + numchicochicotorni_2 + cVentanas * 20 + cPuertas * 12));
            }

            // Outside the PM26 codes the count is still 0 from the reset above, so no 7 x 7/16
            // line is listed.
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Tornillo Framer cuerda sencilla 7 x 7/16";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }
            else
            {
                numchicochicotorni = 0;
            }
            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;

            // 6 x 1 1/8 screws are only for PM26 walls with no PB or PBF layer. The rate is 36 per
            // panel at 61 cm and 44 otherwise, applied to the panel total by total plies: 2 plies
            // use the full total, 3 use total / 3 × 1.5, and 1 or more than 3 use total / plies.
            if (cTip_Placa1 != "PB" && cTip_Placa2 != "PB" && cTip_Placa1 != "PBF" && cTip_Placa2 != "PBF")
            {
                if (cTip_Omega == "410PM26" || cTip_Omega == "635PM26" || cTip_Omega == "920PM26" || cTip_Omega == "1524PM26")
                {
                    // Example: 13 panels over 2 plies give 13 × 36 = 468 at 61 cm, or 13 × 44 =
                    // 572 at any other separation.
                    if (cIcantP1 + cIcantP2 == 2)
                    {
                        if (cEsp_extra == 61)
                        {
                            numchicochicotorni = cNumPltotal * 36;
                        }
                        else
                        {
                            numchicochicotorni = cNumPltotal * 44;
                        }
                    }
                    if (cIcantP1 + cIcantP2 == 3)
                    {
                        if (cEsp_extra == 61)
                        {
                            // Example: 12 panels over 3 plies at 40.6 cm give 12 / 3 × 1.5 × 44 =
                            // 264.
                            numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * 1.5M * new decimal(36);
                        }
                        else
                        {
                            numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * 1.5M * new decimal(44);
                        }
                    }
                    // Zero total plies matches none of these branches, so the count stays 0 and
                    // the division by ply count is never reached.
                    if (cIcantP1 + cIcantP2 == 1 || cIcantP1 + cIcantP2 > 3)
                    {
                        if (cEsp_extra == 61)
                        {
                            numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * 1 * new decimal(36);
                        }
                        else
                        {
                            numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * 1 * new decimal(44);
                        }
                    }
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Tornillo Std cuerda sencilla 6 x 1 1/8''";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                    }
                }
            }
            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;
            // 6 x 1 5/8 screws: each layer with more than one ply adds total / plies × 36 or 44.
            // Only PB layers are excluded here, and the code list leaves out 1524PM26; a layer
            // above 1 ply makes the divisor at least 2.
            if (cTip_Placa1 != "PB" && cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "410PM26" || cTip_Omega == "635PM26" || cTip_Omega == "920PM26")
                {
                    if (cIcantP1 > 1 || cIcantP2 > 1)
                    {
                        if (cEsp_extra == 61)
                        {
                            if (cIcantP1 > 1)
                            {
                                // Example: 13 panels, layer 1 with 2 plies and layer 2 with 1, at
                                // 40.6 cm: 13 / 3 × 44 = 190.67, rounded up to 191; layer 2 adds
                                // nothing.
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                            if (cIcantP2 > 1)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                        }

                        if (cEsp_extra != 61)
                        {
                            if (cIcantP1 > 1)
                            {
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                            if (cIcantP2 > 1)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                        }
                    }
                }
            }
            // When no condition matched, both accumulators are still 0 from the reset, so the
            // ceiling is 0 and nothing is listed.
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni + numchicochicotorni_2));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Tornillo Std cuerda sencilla 6 x 1 5/8'' ";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }

            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;

            if (cTip_Placa1 != "PB" && cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "410PM26" || cTip_Omega == "635PM26" || cTip_Omega == "920PM26")
                {
                    // 8 x 2 1/2 screws use the same formula for layers above 2 plies, and the 8 x
                    // 3 section below for layers above 3; a 4-ply layer orders the 6 x 1 5/8, 8 x
                    // 2 1/2 and 8 x 3 sizes.
                    if (cIcantP1 > 2 || cIcantP2 > 2)
                    {
                        if (cEsp_extra == 61)
                        {
                            if (cIcantP1 > 2)
                            {
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                            if (cIcantP2 > 2)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                        }
                        if (cEsp_extra != 61)
                        {
                            if (cIcantP1 > 2)
                            {
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                            if (cIcantP2 > 2)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                        }
                    }
                }
            }
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni + numchicochicotorni_2));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Tornillo Std cuerda sencilla 8 x 2 1/2''";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }


            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;

            if (cTip_Placa1 != "PB" && cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "410PM26" || cTip_Omega == "635PM26" || cTip_Omega == "920PM26")
                {
                    if (cIcantP1 > 3 || cIcantP2 > 3)
                    {
                        if (cEsp_extra == 61)
                        {
                            if (cIcantP1 > 3)
                            {
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                            if (cIcantP2 > 3)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(36);
                            }
                        }
                        if (cEsp_extra != 61)
                        {
                            if (cIcantP1 > 3)
                            {
                                numchicochicotorni = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                            if (cIcantP2 > 3)
                            {
                                numchicochicotorni_2 = cNumPltotal / System.Convert.ToDecimal(cIcantP1 + cIcantP2) * new decimal(44);
                            }
                        }
                    }
                }
            }
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni + numchicochicotorni_2));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Tornillo Std cuerda sencilla 8 x 3''";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }

            // Each screw section resets its accumulators first, so an amount from one screw size
            // never leaks into the next.
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;
            if (cTip_Omega == "635PF20" || cTip_Omega == "920PF20" || cTip_Omega == "1524PF20")
            {
                // Self-drilling extra-flat screws use the Framer formula (4 per stud, blocking, 20
                // per window, 12 per door) for the PF20 types.
                numchicochicotorni = cNum_postes * 4;
                if (cBlocks == "SI")
                {
                    if (cEspBlocks == "1/2" || cEspBlocks == "0.5")
                    {
                        // Convert.ToDecimal on values that are already decimal leaves them
                        // unchanged, so this matches the PM26 blocking term: 5 m at 61 cm with
                        // half spacing still gives 24.59.
                        numchicochicotorni_2 = System.Convert.ToDecimal(cVMLbase / System.Convert.ToDecimal(cEsp_extra / new decimal(100)) / new decimal(2)) * new decimal(6);
                    }
                    if (cEspBlocks == "1/3" || cEspBlocks == "0.333333333333333")
                    {
                        numchicochicotorni_2 = System.Convert.ToDecimal(cVMLbase / System.Convert.ToDecimal(cEsp_extra / new decimal(100)) * 1.5M) * new decimal(6);
                    }
                }
                cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni + numchicochicotorni_2 + cVentanas * 20 + cPuertas * 12));
                if (cNumPlaca > 0)
                {
                    iProduct = new PRProduct();
                    iProduct.Name = "Tornillo Cabeza Extraplana 8 x 1/2'' punta de broca";
                    iProduct.Quantity = cNumPlaca;
                    iProduct.MaterialType = 2;
                    iProduct.Unit = "Pzas";
                    prdctoList.Add(iProduct);
                }
            }

            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;
            // PB screws: 44 per PB or PBF panel, listed only with PF20 studs. Example: 4 such
            // panels give 176.
            if (cTip_Placa1 == "PB" || cTip_Placa2 == "PB" || cTip_Placa1 == "PBF" || cTip_Placa2 == "PBF")
            {
                if (cTip_Omega == "635PF20" || cTip_Omega == "920PF20" || cTip_Omega == "1524PF20")
                {
                    numchicochicotorni = cNum_permabase * 44;
                    cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
                    if (cNumPlaca > 0)
                    {
                        iProduct = new PRProduct();
                        iProduct.Name = "Tornillo para Permabase";
                        iProduct.Quantity = cNumPlaca;
                        iProduct.MaterialType = 2;
                        iProduct.Unit = "Pzas";
                        prdctoList.Add(iProduct);
                    }
                }
            }
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;
            // Drill-point 6 x 1 1/8 screws for PF20; the first test fails only when both layers
            // are PB. A nonzero layer-2 count and at least one layer under 2 plies are needed; 61
            // cm forces 0, otherwise panels / (plies − 1) × 44, so 8 panels at 1 ply each give
            // 352. Layer 1 at 0 plies and layer 2 at 1 makes the divisor 0, and decimal division
            // throws DivideByZeroException.
            if (cTip_Placa1 != "PB" || cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "635PF20" || cTip_Omega == "920PF20" || cTip_Omega == "1524PF20")
                {
                    if (cIcantP2 != 0)
                    {
                        if (cIcantP1 < 2 || cIcantP2 < 2)
                        {
                            if (cEsp_extra == 61)
                            {
                                numchicochicotorni = 0;
                            }
                            else if (cIcantP1 < 2 || cIcantP2 < 2)
                            {
                                numchicochicotorni = cNumPltotal / (System.Convert.ToDecimal(cIcantP1 + cIcantP2) - 1) * new decimal(44);
                            }
                            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
                            if (cNumPlaca > 0)
                            {
                                iProduct = new PRProduct();
                                iProduct.Name = "Tornillo estándar punta de broca 6 x 1 1/8''";
                                iProduct.Quantity = cNumPlaca;
                                iProduct.MaterialType = 2;
                                iProduct.Unit = "Pzas";
                                prdctoList.Add(iProduct);
                            }
                        }
                    }
                }
            }
            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;

            // Drill-point 6 x 1 5/8 screws need any layer above 1 ply, which keeps plies − 1 at
            // least 1. Example: 12 panels, plies 2 and 1, at 30.48 cm give 12 / 2 × 44 = 264; at
            // 61 cm nothing is listed.
            if (cTip_Placa1 != "PB" || cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "635PF20" || cTip_Omega == "920PF20" || cTip_Omega == "1524PF20")
                {
                    if (cIcantP1 > 1 || cIcantP2 > 1)
                    {
                        if (cEsp_extra == 61)
                        {
                            numchicochicotorni = 0;
                        }
                        else if (cIcantP1 > 1 || cIcantP2 > 1)
                        {
                            numchicochicotorni = cNumPltotal / (System.Convert.ToDecimal(cIcantP1 + cIcantP2) - 1) * new decimal(44);
                        }
                        cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
                        if (cNumPlaca > 0)
                        {
                            iProduct = new PRProduct();
                            iProduct.Name = "Tornillo estándar punta de broca 6 x 1 5/8''";
                            iProduct.Quantity = cNumPlaca;
                            iProduct.MaterialType = 2;
                            iProduct.Unit = "Pzas";
                            prdctoList.Add(iProduct);
                        }
                    }
                }
            }

            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;

            // Drill-point 6 x 1 7/8 screws need a layer above 2 plies, so such a wall also gets
            // the 6 x 1 5/8 line above.
            if (cTip_Placa1 != "PB" || cTip_Placa2 != "PB")
            {
                if (cTip_Omega == "635PF20" || cTip_Omega == "920PF20" || cTip_Omega == "1524PF20")
                {
                    if (cIcantP1 > 2 || cIcantP2 > 2)
                    {
                        if (cEsp_extra == 61)
                        {
                            numchicochicotorni = 0;
                        }
                        else if (cIcantP1 > 2 || cIcantP2 > 2)
                        {
                            numchicochicotorni = cNumPltotal / (System.Convert.ToDecimal(cIcantP1 + cIcantP2) - 1) * new decimal(44);
                        }
                        cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
                        if (cNumPlaca > 0)
                        {
                            iProduct = new PRProduct();
                            iProduct.Name = "Tornillo estándar punta de broca 6 x 1 7/8''";
                            iProduct.Quantity = cNumPlaca;
                            iProduct.MaterialType = 2;
                            iProduct.Unit = "Pzas";
                            prdctoList.Add(iProduct);
                        }
                    }
                }
            }

            cNumPlaca = 0;
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            cNumPlaca = 0;
            // Anchors: two per stud space along the wall, per assembly. Example: 5 m at 61 cm with
            // 1 assembly gives 8.197 × 2 = 16.39, rounded up to 17; zero assemblies give none.
            numchicochicotorni = cVMLbase / System.Convert.ToDecimal(cEsp_extra / new decimal(100)) * new decimal(2) * cIcantregchic;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));

            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Taquetes fijadores";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Pzas";
                prdctoList.Add(iProduct);
            }

            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            decimal numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // Paper tape: 3.76 m per R, LR, RF, RFC or RFX panel in 76.25 m rolls, only when a
            // finish level is set. Example: 13 panels give 48.88 m, one roll.
            numchicochicotorni = cNum_pedor;
            if (cIgrueso == 0)
            {
                numchicochicotorni_3 = 0;
            }
            if (cIgrueso != 0)
            {
                numchicochicotorni_3 = 3.76M;
            }

            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni * numchicochicotorni_3 / 76.25M));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Cinta de Papel para juntas de 2 1/16'' x 76.25 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Rollos";
                prdctoList.Add(iProduct);
            }

            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // 2-inch fibreglass tape for RH and RHX panels at the same 3.76 m each, in 45.7 m
            // rolls, with no finish-level check. Example: 4 panels give 15.04 m, one roll.
            numchicochicotorni = cNum_pedor_corro;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni * 3.76M / 45.7M));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Cinta de fibra de vidrio de 2'' x 45.7 m ";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Rollos";
                prdctoList.Add(iProduct);
            }


            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // 3-inch fibreglass tape applies the same rate to the PB and PBF panels.
            numchicochicotorni = cNum_pedor_glass;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni * 3.76M / 45.7M));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Cinta de fibra de vidrio de 3'' x 45.7 m";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Rollos";
                prdctoList.Add(iProduct);
            }

            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // Joint compound: panel area (count × 2.9768 m²) times a rate picked by finish level,
            // divided by 21.8 kg per box; levels outside 1 to 5 leave the rate 0. Example: 13
            // panels at level 3 give 38.698 × 0.608 = 23.53, / 21.8 = 1.079, rounded up to 2
            // boxes.
            numchicochicotorni = cNum_pedor * 2.9768M;
            if (cIgrueso == 0)
            {
                numchicochicotorni_3 = 0;
            }
            if (cIgrueso == 1)
            {
                numchicochicotorni_3 = 0.5M;
            }
            if (cIgrueso == 2)
            {
                numchicochicotorni_3 = 0.55M;
            }
            if (cIgrueso == 3)
            {
                numchicochicotorni_3 = 0.608M;
            }
            if (cIgrueso == 4)
            {
                numchicochicotorni_3 = 0.678M;
            }
            if (cIgrueso == 5)
            {
                numchicochicotorni_3 = 1.4M;
            }

            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni * numchicochicotorni_3 / 21.8M));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Cumpuesto Estándar Plus para juntas de 21.8 Kg";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Cajas";
                prdctoList.Add(iProduct);
            }


            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // Base coat: 3 per m² of RH, RHX, PB and PBF panel area, divided by 22.7 per bag.
            // Example: 4 panels give 11.907 m² × 3 = 35.72, / 22.7 = 1.574, rounded up to 2 bags.
            numchicochicotorni = cNum_pedor_x * 2.9768M;
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni * 3 / 22.7M));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Base Coat Protekto Plus";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "Bultos";
                prdctoList.Add(iProduct);
            }
            /// <summary>
            /// ///AISLAMIENTOS
            /// </summary>
            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            if (cTip_Omega != "920PM26" && cTip_Omega != "920PV20" && cTip_Aislamiento == "FV")
            {
                numchicochicotorni = cAreaTotalM2;
            }

            // R-8 insulation covers the whole wall area when the code is FV and the studs are
            // neither 920PM26 nor 920PV20, which includes 920PF20 and an empty stud code. Example:
            // 12.2 m² orders 13 m².
            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Aislamiento de Fibra de vidrio R-8";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "m2";
                prdctoList.Add(iProduct);
            }

            numchicochicotorni = 0;
            numchicochicotorni_2 = 0;
            numchicochicotorni_3 = 0;
            cNumPlaca = 0;
            // R-11 applies only to the 920PM26 and 920PV20 codes; the two conditions exclude each
            // other, so at most one insulation line is added.
            if (cTip_Omega == "920PM26" || cTip_Omega == "920PV20")
            {
                if (cTip_Aislamiento == "FV")
                {
                    numchicochicotorni = cAreaTotalM2;
                }
            }

            cNumPlaca = System.Convert.ToInt32(Math.Ceiling(numchicochicotorni));
            if (cNumPlaca > 0)
            {
                iProduct = new PRProduct();
                iProduct.Name = "Aislamiento de Fibra de vidrio R-11";
                iProduct.Quantity = cNumPlaca;
                iProduct.MaterialType = 2;
                iProduct.Unit = "m2";
                prdctoList.Add(iProduct);
            }

            // Lines appear in section order, and each add site runs at most once per call, so no
            // product is listed twice.
            return prdctoList;
        }
    }
}
