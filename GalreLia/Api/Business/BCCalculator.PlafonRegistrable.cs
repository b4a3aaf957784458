/*
 * Builds a bill of materials for a suspended-grid ceiling from one CalculationEntry: tile pieces,
 * main and secondary tees, perimeter angles, hanger wire and hanger angles. calculatePLR converts
 * the entry's length, width and Height to decimals and copies the luminarias count and five
 * selection strings. It then runs a fixed sequence of independent blocks. Each block tests exact
 * string matches, computes a raw decimal quantity from the area or the perimeter, rounds it up,
 * and appends a PRProduct only when the rounded count is positive. The only state carried between
 * blocks is coeficientePT, the main-tee count. The last two blocks size the wire and hanger angles
 * from it, so they must stay after every main-tee block.
 */
using System;
using System.Collections.Generic;
using GalreLia.Shared.ViewModels;

namespace GalreLia.Api.Business
{
    public partial class BCCalculator
    {
        /// <summary>
        /// Static, and every call builds a fresh list from the entry alone. Lines come out in block
        /// order: at most one tile line, then grid parts, then wire and hanger angles. Lines whose
        /// rounded quantity is zero or negative are left out. An entry that matches no selection
        /// still returns one line, the wire, because that block yields a positive amount even with
        /// no main tees.
        /// </summary>
        public static List<PRProduct> calculatePLR(CalculationEntry entry)
        {
            // Reused for every line. Each block that adds a line first assigns a new instance, so
            // entries already in the list are never changed by later blocks.
            PRProduct prodBL;
            // Collects the result in the order the blocks below run; nothing is ever removed or
            // reordered.
            List<PRProduct> lprodBL = new List<PRProduct>();

            // longitud and ancho feed both the area (tiles, tees) and the perimeter (angles).
            // platina enters only the wire formula, and area is computed once and shared by every
            // area-based block.
            decimal longitud, ancho, platina, area;
            // coeficientePT starts at zero and only the main-tee blocks raise it. coeficienteST
            // holds one block's rounded count and is reset at the top of every block, so no count
            // leaks into the next block.
            int luminarias, coeficientePT = 0, coeficienteST;
            // These are local copies of the entry's selection strings. Every test against them is
            // an exact, case-sensitive ordinal == comparison, so extra spaces or other spellings
            // match nothing. A null value matches no literal either and simply skips every block
            // that tests it.
            string PLRDimPlaf;
            string PLRTipoPlaf;
            string PLRModeloPlaf;
            string PLRDimSusp;
            string PLRTipoSusp;

            // Convert.ToDecimal throws when a value cannot be converted, so bad input aborts the
            // whole calculation before any product is built. A partial list is never returned.
            longitud = Convert.ToDecimal(entry.longitudePlafone);
            ancho = Convert.ToDecimal(entry.widthPlafone);
            // The entry's Height becomes platina, used later only as a multiplier in the wire
            // weight.
            platina = Convert.ToDecimal(entry.Height);
            // Subtracted one-for-one from each tile count before rounding, so each luminaria
            // removes one tile from the order.
            luminarias = entry.luminariasPlafone;

            // A tile block needs PLRModeloPlaf and PLRDimPlaf, and usually PLRDimSusp. A grid
            // block needs PLRTipoSusp and PLRDimSusp, and the short tees also need PLRDimPlaf.
            PLRDimPlaf = entry.PLRDimPlaf;
            PLRTipoPlaf = entry.PLRTipoPlaf;
            PLRModeloPlaf = entry.PLRModeloPlaf;
            PLRDimSusp = entry.PLRDimSusp;
            PLRTipoSusp = entry.PLRTipoSusp;

            // Plain length × width in the input units. Example used below: longitud 10 and ancho 5
            // give an area of 50.
            area = longitud * ancho;

            #region 868
            // Tile blocks follow, one per (model, tile size, suspension width) combination. No two
            // tile blocks accept the same combination, so at most one tile line is produced per
            // call.
            coeficienteST = 0;
            // Stays zero when any test fails. A zero raw value rounds to zero, and the block then
            // adds nothing.
            decimal t1_c1 = 0;
            // The three nested tests act as one AND. Both the unspaced and spaced spellings of the
            // size strings are accepted.
            if (PLRModeloPlaf == "Clean Room")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        // 0.37210 is 0.61 × 0.61, the face of one 61 × 61 tile, so area / 0.3721
                        // is the tile count before fixtures are deducted. With area 50 and
                        // luminarias 4: 50 / 0.3721 ≈ 134.37, minus 4 ≈ 130.37.
                        t1_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            // Math.Ceiling lifts any fraction to a whole piece (130.37 becomes 131).
            // Convert.ToInt32 then throws OverflowException if the count exceeds the int range.
            coeficienteST = Convert.ToInt32(Math.Ceiling(t1_c1));
            // If the luminarias count is at least the tile count, the result is zero or negative
            // and the line is dropped. It is never listed with a non-positive quantity.
            if (coeficienteST > 0)
            {
                // A new product per line, so the list never holds two references to one object.
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Clean Room 868   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                // Every line in this method uses MaterialType 1; only Name, Quantity and Unit
                // differ from line to line.
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                // The block ends here, and the next one resets coeficienteST before doing anything
                // else.
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 870
            // The 61 × 122 variant of the same model; it differs only in the size test and the
            // divisor.
            coeficienteST = 0;
            decimal t2_c1 = 0;
            if (PLRModeloPlaf == "Clean Room")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        // 0.74420 is 0.61 × 1.22, one 61 × 122 tile, which is half as many pieces
                        // as 61 × 61 for the same area. With area 50 and luminarias 4: 50 / 0.7442
                        // ≈ 67.19, minus 4 ≈ 63.19, rounded up to 64.
                        t2_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t2_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Clean Room 870   61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 704
            coeficienteST = 0;
            decimal t3_c1 = 0;
            // The same 61 × 61, 15/16 formula as the first block; only the model string and the
            // product name change.
            if (PLRModeloPlaf == "Cortega")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t3_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            // The rounding is the same here: the raw count is lifted to a whole number before the
            // positive test.
            coeficienteST = Convert.ToInt32(Math.Ceiling(t3_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Cortega 704   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 1774
            coeficienteST = 0;
            decimal t4_c1 = 0;
            // This model has four blocks, one for each pairing of the two tile sizes with the two
            // suspension widths. One entry can satisfy only one of them.
            if (PLRModeloPlaf == "Dune")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t4_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t4_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Dune 1774   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1776
            coeficienteST = 0;
            decimal t5_c1 = 0;
            // The second of the four blocks for this model: 61 × 122 tiles on the 15/16 grid.
            if (PLRModeloPlaf == "Dune")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t5_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t5_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Dune 1776   61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1775
            coeficienteST = 0;
            decimal t6_c1 = 0;
            // For this model the 9/16 variants come after the 15/16 ones in the list, but only one
            // of the four can ever match.
            if (PLRModeloPlaf == "Dune")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    // The suspension width changes only which product is named. The tile count
                    // does not depend on the grid width.
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t6_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t6_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Dune 1775   61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1777
            // The last combination for this model: 61 × 122 tiles on a 9/16 grid, using the 0.7442
            // divisor.
            coeficienteST = 0;
            decimal t7_c1 = 0;
            if (PLRModeloPlaf == "Dune")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t7_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t7_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Dune 1777   61 cm x 122 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1732
            coeficienteST = 0;
            decimal t8_c1 = 0;
            // This model is offered only in 61 × 61, with either suspension width. A 61 × 122
            // selection for it yields no tile line.
            if (PLRModeloPlaf == "Fine Fissured")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t8_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t8_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Fine Fissured 1732   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1734
            coeficienteST = 0;
            decimal t9_c1 = 0;
            // The 9/16 counterpart of the previous block, with the same divisor.
            if (PLRModeloPlaf == "Fine Fissured")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t9_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t9_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Fine Fissured 1734   61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 705
            coeficienteST = 0;
            decimal t10_c1 = 0;
            // This model has 61 × 61 and 61 × 122 blocks for 15/16 only. A 9/16 selection for it
            // produces no tile line.
            if (PLRModeloPlaf == "Fissured")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t10_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t10_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Fissured 705   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 755
            coeficienteST = 0;
            decimal t11_c1 = 0;
            if (PLRModeloPlaf == "Fissured")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t11_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t11_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Fissured 755   61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1752
            coeficienteST = 0;
            decimal t12_c1 = 0;
            // Both the plain and the starred model strings select the same product, and the star
            // does not affect the count.
            if (PLRModeloPlaf == "Georgian" || PLRModeloPlaf == "Georgian*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t12_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t12_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Georgian 1752   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1753
            coeficienteST = 0;
            decimal t13_c1 = 0;
            // The 9/16 counterpart of the previous block. This model has no 61 × 122 block, so
            // that size yields no tile line.
            if (PLRModeloPlaf == "Georgian" || PLRModeloPlaf == "Georgian*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t13_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t13_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Georgian 1753   61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 3250
            coeficienteST = 0;
            decimal t14_c1 = 0;
            // Like the previous model, the starred spelling is accepted alongside the plain one.
            // This model has all four size and width combinations.
            if (PLRModeloPlaf == "Optima" || PLRModeloPlaf == "Optima*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t14_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t14_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Optima 3250   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 3252
            coeficienteST = 0;
            decimal t15_c1 = 0;
            // 61 × 122 tiles on a 15/16 grid for this model; the divisor is 0.7442.
            if (PLRModeloPlaf == "Optima" || PLRModeloPlaf == "Optima*")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t15_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t15_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Optima 3252   61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 3251
            coeficienteST = 0;
            decimal t16_c1 = 0;
            // 61 × 61 on a 9/16 grid. The count equals the 15/16 block's count for the same
            // inputs.
            if (PLRModeloPlaf == "Optima" || PLRModeloPlaf == "Optima*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t16_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t16_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Optima 3251   61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 3257
            coeficienteST = 0;
            decimal t17_c1 = 0;
            // The fourth combination for this model, which ends its block group.
            if (PLRModeloPlaf == "Optima" || PLRModeloPlaf == "Optima*")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t17_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t17_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Optima 3257   61 cm x 122 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 303
            coeficienteST = 0;
            decimal t18_c1 = 0;
            // Three blocks cover this model. 61 × 122 tiles with 9/16 suspension have no block, so
            // that choice yields no tile line.
            if (PLRModeloPlaf == "Tundra")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t18_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t18_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Tundra 303   61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 305
            coeficienteST = 0;
            decimal t19_c1 = 0;
            if (PLRModeloPlaf == "Tundra")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t19_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t19_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Tundra 305   61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 304
            // The 9/16 block for this model exists only for the 61 × 61 size.
            coeficienteST = 0;
            decimal t20_c1 = 0;
            if (PLRModeloPlaf == "Tundra")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t20_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t20_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Tundra 304   61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region 1911
            coeficienteST = 0;
            decimal t21_c1 = 0;
            // Three spellings of the model string (plain, one star, two stars) all select the same
            // four blocks.
            if (PLRModeloPlaf == "Ultima" || PLRModeloPlaf == "Ultima**" || PLRModeloPlaf == "Ultima*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t21_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t21_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Ultima 1911 61 cm x 61 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1914
            coeficienteST = 0;
            decimal t22_c1 = 0;
            // The 61 × 122, 15/16 block for this model.
            if (PLRModeloPlaf == "Ultima" || PLRModeloPlaf == "Ultima**" || PLRModeloPlaf == "Ultima*")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
                    {
                        t22_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t22_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Ultima 1914 61 cm x 122 cm. Suspensión 15/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1912
            coeficienteST = 0;
            decimal t23_c1 = 0;
            // The 61 × 61, 9/16 block for this model.
            if (PLRModeloPlaf == "Ultima" || PLRModeloPlaf == "Ultima**" || PLRModeloPlaf == "Ultima*")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t23_c1 = area / 0.37210M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t23_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Ultima 1912 61 cm x 61 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region 1915
            coeficienteST = 0;
            decimal t24_c1 = 0;
            // The 61 × 122, 9/16 block, the last model-and-suspension tile block before the
            // suspension-free ones.
            if (PLRModeloPlaf == "Ultima" || PLRModeloPlaf == "Ultima**" || PLRModeloPlaf == "Ultima*")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
                    {
                        t24_c1 = area / 0.74420M - luminarias;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t24_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Armstrong Ultima 1915 61 cm x 122 cm. Suspensión 9/16''";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Textu Ray Estandar
            // The following textured-tile blocks skip the suspension test entirely. They match
            // whatever PLRDimSusp holds, but only for the 61 × 122 size; a 61 × 61 choice for
            // these models yields no tile line.
            coeficienteST = 0;
            decimal t25_c1 = 0;
            if (PLRModeloPlaf == "T.R. Estándar")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    // The same 61 × 122 formula: area / 0.7442 minus luminarias, rounded up.
                    t25_c1 = area / 0.74420M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t25_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón texturizado TextuRey Estándar 61 x 122 cm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Textu Ray Leon
            coeficienteST = 0;
            decimal t26_c1 = 0;
            // Unlike the model tests above, each of these textured models is matched by a single
            // exact string, with no alternate spelling.
            if (PLRModeloPlaf == "T.R. León")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    t26_c1 = area / 0.74420M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t26_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón texturizado TextuRey León 61 x 122 cm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Textu Ray Ibiza
            coeficienteST = 0;
            decimal t27_c1 = 0;
            // Only the name string distinguishes this block from its two neighbours.
            if (PLRModeloPlaf == "T.R. Ibiza")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    t27_c1 = area / 0.74420M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t27_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón texturizado TextuRey Ibiza 61 x 122 cm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Textu Ray Toledo
            coeficienteST = 0;
            decimal t28_c1 = 0;
            // The last of the textured models; like the others it needs the 61 × 122 size.
            if (PLRModeloPlaf == "T.R. Toledo")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    t28_c1 = area / 0.74420M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t28_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón texturizado TextuRey Toledo 61 x 122 cm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Glasliner
            coeficienteST = 0;
            decimal t29_c1 = 0;
            // No suspension test here either. This model has one block per tile size, so either
            // size produces a line.
            if (PLRModeloPlaf == "Glasliner")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    // With area 50 and luminarias 4 this gives 130.37, rounded up to 131 pieces,
                    // the same as any 61 × 61 block.
                    t29_c1 = area / 0.37210M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t29_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Glasliner 61 x 61 cm. Espesor 2.3 mm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Glasliner
            coeficienteST = 0;
            decimal t30_c1 = 0;
            // The 61 × 122 block for the same model. The two blocks are exclusive because
            // PLRDimPlaf can match only one size.
            if (PLRModeloPlaf == "Glasliner")
            {
                if (PLRDimPlaf == "61x122" || PLRDimPlaf == "61 x 122")
                {
                    t30_c1 = area / 0.74420M - luminarias;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t30_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Plafón Glasliner 61 x 122 cm. Espesor 2.3 mm.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Prelude Te principal
            // Grid blocks follow. They key on PLRTipoSusp and PLRDimSusp and ignore the tile
            // model, so the grid is sized from the room even when no tile block matched. A
            // suspension type paired with the width it is not listed under here matches nothing,
            // and coeficientePT then stays zero.
            coeficienteST = 0;
            decimal t31_c1 = 0;
            // This type is listed only under the 15/16 width.
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Prelude")
                {
                    // Main tees at 0.2232 per unit of area. Area 50 gives 11.16, rounded up to 12.
                    t31_c1 = (area) * 0.2232M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t31_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te principal Prelude 7301 color blanco, acero galv., 1-11/16'' x 15/16'' x 3.66 m";
                prodBL.Quantity = (decimal)coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
                // Carries the main-tee count into the wire and hanger-angle blocks. Each main-tee
                // block tests a different type string, so at most one adds here, and coeficientePT
                // ends as that block's count or zero.
                coeficientePT += coeficienteST;
            }
            #endregion
            #region Prelude XL7148 secundaria
            coeficienteST = 0;
            decimal t32_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Prelude")
                {
                    // Long (1.22 m) secondary tees at 1.3414 per unit of area. Area 50 gives
                    // 67.07, rounded up to 68.
                    t32_c1 = (area) * 1.34140M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t32_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Prelude XL7148 color blanco, acero galv., 15/16'' x 1.22 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Prelude XL7128 secundaria
            coeficienteST = 0;
            decimal t33_c1 = 0;
            // Short (0.61 m) secondary tees are added only for 61 × 61 tiles. They come on top of
            // the long ones and use the same factor, so a 61 × 61 grid gets equal counts of both.
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRTipoSusp == "Prelude")
                    {
                        t33_c1 = (area) * 1.34140M;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t33_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Prelude XL7128 color blanco, acero galv., 15/16'' x 0.61 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Prelude 7800 perimetral
            // Perimeter angle for the 15/16 system of this type; it has no tile-size test.
            coeficienteST = 0;
            decimal t34_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Prelude")
                {
                    // The perimeter is divided by 3.66, the piece length given in the name. For a
                    // 10 × 5 room: 30 / 3.66 ≈ 8.20, rounded up to 9 pieces.
                    t34_c1 = (longitud + longitud + ancho + ancho) / 3.66M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t34_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Ángulo perimetral Prelude 7800 color blanco, acero galv. 7/8'' x 7/8'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Suprafine 7501 Te principal
            coeficienteST = 0;
            decimal t35_c1 = 0;
            // The 9/16 systems mirror the 15/16 one, with the same main-tee and secondary factors
            // but different part names.
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Suprafine")
                {
                    t35_c1 = (area) * 0.2232M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t35_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te principal Suprafine 7501 color blanco, acero galv., 1-11/16'' x 9/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
                // Adds to coeficientePT just as the 15/16 main tee does. Because the type strings
                // differ, the two can never both add in one call.
                coeficientePT += coeficienteST;
            }
            #endregion
            #region Suprafine XL7541 secundaria
            coeficienteST = 0;
            decimal t36_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Suprafine")
                {
                    // 1.341400M has the same value as 1.34140M; the extra zeros change only the
                    // decimal's scale, not the count.
                    t36_c1 = area * 1.341400M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t36_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Suprafine XL7541 color blanco, acero galv., 9/16'' x 1.22 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Suprafine XL7520 secundaria
            // The short secondary for this type, again gated on 61 × 61 tiles.
            coeficienteST = 0;
            decimal t37_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRTipoSusp == "Suprafine")
                    {
                        t37_c1 = area * 1.341400M;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t37_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Suprafine XL7520 color blanco, acero galv., 9/16'' x 0.61 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Perimetral Suprafine Inter Silho
            // One shared perimeter block serves all three 9/16 suspension types, so none of them
            // has a perimeter block of its own.
            coeficienteST = 0;
            decimal t38_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Suprafine" || PLRTipoSusp == "Interlude" || PLRTipoSusp == "Silhouette")
                {
                    // The same perimeter-over-3.66 formula as the 15/16 angle. The 3.6600M literal
                    // is equal in value to 3.66M.
                    t38_c1 = (longitud + longitud + ancho + ancho) / 3.6600M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t38_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Ángulo perimetral 7804 color blanco, acero galv. 9/16'' x 15/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Interlude 6100
            // The main tee for this type uses the same 0.2232 factor, and its count also feeds
            // coeficientePT.
            coeficienteST = 0;
            decimal t39_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Interlude")
                {
                    t39_c1 = (area) * 0.2232M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t39_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te principal Interlude 6100 color blanco, acero galv., 1-3/4'' x 9/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
                coeficientePT += coeficienteST;
            }
            #endregion
            #region Interlude XL6140
            // The long secondary for this type; area 50 again gives 68.
            coeficienteST = 0;
            decimal t40_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Interlude")
                {
                    t40_c1 = area * 1.341400M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t40_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Interlude XL6140 color blanco, acero galv., 9/16'' x 1.22 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Interlude XL6120
            // The short secondary applies only with 61 × 61 tiles, as for the other types.
            coeficienteST = 0;
            decimal t41_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRTipoSusp == "Interlude")
                    {
                        t41_c1 = area * 1.341400M;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t41_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Interlude XL6120 color blanco, acero galv., 9/16'' x 0.61 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion


            #region Silhouette 7601
            // The third 9/16 type follows the same three-part pattern: a main tee, a long
            // secondary and a conditional short secondary.
            coeficienteST = 0;
            decimal t42_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Silhouette")
                {
                    t42_c1 = (area) * 0.2232M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t42_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te principal Silhouette 7601 color blanco, acero galv., 1-3/4'' x 9/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
                // The third possible contribution to coeficientePT on the 9/16 side; at most one
                // of the three fires.
                coeficientePT += coeficienteST;
            }
            #endregion
            #region Silhouette XL7645
            coeficienteST = 0;
            decimal t43_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRTipoSusp == "Silhouette")
                {
                    // The same 1.3414 factor as every other long secondary.
                    t43_c1 = area * 1.341400M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t43_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Silhouette XL7645 color blanco, acero galv., 9/16'' x 1.22 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Silhouette XL7620
            coeficienteST = 0;
            decimal t44_c1 = 0;
            if (PLRDimSusp == "9/16" || PLRDimSusp == "9 / 16")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRTipoSusp == "Silhouette")
                    {
                        // Added only when PLRDimPlaf is 61 × 61.
                        t44_c1 = area * 1.341400M;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t44_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Silhouette XL7620 color blanco, acero galv., 9/16'' x 0.61 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            #region Clean Room EA7903
            // The second 15/16 system. Its type string differs from the first one's, so at most
            // one 15/16 system contributes parts.
            coeficienteST = 0;
            decimal t45_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Clean Room")
                {
                    t45_c1 = (area) * 0.2232M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t45_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te principal Clean Room EA7903 color blanco, aluminio, 1-11/16'' x 15/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
                // The last main-tee block. Every addition to coeficientePT is finished by this
                // point, which the hanger blocks below rely on.
                coeficientePT += coeficienteST;
            }
            #endregion
            #region Clean Room EA7947
            coeficienteST = 0;
            decimal t46_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Clean Room")
                {
                    // The long secondary at 1.3414 per unit of area.
                    t46_c1 = area * 1.341400M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t46_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Clean Room EA7947 color blanco, aluminio, 15/16'' x 1.22 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Clean Room EA7927
            coeficienteST = 0;
            decimal t47_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRDimPlaf == "61x61" || PLRDimPlaf == "61 x 61")
                {
                    if (PLRTipoSusp == "Clean Room")
                    {
                        // The short secondary, only with 61 × 61 tiles.
                        t47_c1 = area * 1.341400M;
                    }
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t47_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Te secundaria Clean Room EA7927 color blanco, aluminio, 15/16'' x 0.61 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Clean Room EA7809 perimetral
            coeficienteST = 0;
            decimal t48_c1 = 0;
            if (PLRDimSusp == "15/16" || PLRDimSusp == "15 / 16")
            {
                if (PLRTipoSusp == "Clean Room")
                {
                    // A perimeter angle specific to this system. The other 15/16 system has its
                    // own block, so they never share one.
                    t48_c1 = (longitud + longitud + ancho + ancho) / 3.6600M;
                }
            }
            coeficienteST = Convert.ToInt32(Math.Ceiling(t48_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Ángulo perimetral Clean Room EA7809 color blanco, aluminio 15/16'' x 15/16'' x 3.66 m";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion


            #region Alambre calibre 12
            // The hanger blocks have no selection test and always run, using only coeficientePT
            // and platina.
            coeficienteST = 0;
            decimal t49_c1 = 0;
            // The main-tee count times 4.02197 times platina, plus 0.4, scaled by 0.037. With 12
            // main tees and platina 1.5: 12 × 4.02197 = 48.26364, × 1.5 = 72.39546, + 0.4 =
            // 72.79546, × 0.037 ≈ 2.69.
            t49_c1 = (coeficientePT * 4.021970M * platina + 0.4000M) * 0.037000M;
            // 2.69 rounds up to 3 kg. When coeficientePT is zero the expression is 0.4 × 0.037 =
            // 0.0148, which Math.Ceiling lifts to 1, so one kilogram is listed even when no grid
            // matched.
            coeficienteST = Convert.ToInt32(Math.Ceiling(t49_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Alambre galv. calibre 12.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                // The only line measured in kilograms; every other line counts pieces.
                prodBL.Unit = "Kg";
                lprodBL.Add(prodBL);
            }
            #endregion
            #region Ángulo premontado para colgantes
            coeficienteST = 0;
            decimal t50_c1 = 0;
            // The same 4.02197 factor, without the height term. 12 main tees give 48.26, rounded
            // up to 49 pieces. Zero main tees give exactly zero, so this line is skipped.
            t50_c1 = coeficientePT * 4.021970M;
            coeficienteST = Convert.ToInt32(Math.Ceiling(t50_c1));
            if (coeficienteST > 0)
            {
                prodBL = new PRProduct();
                prodBL.Name = "Ángulo premontado para colgantes.";
                prodBL.Quantity = coeficienteST;
                prodBL.MaterialType = 1;
                prodBL.Unit = "Pzas";
                lprodBL.Add(prodBL);
            }
            #endregion

            // A new list on every call, holding only lines with positive quantities.
            return lprodBL;
        }
    }
}
