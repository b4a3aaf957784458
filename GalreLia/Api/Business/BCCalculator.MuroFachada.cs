/*
 * Turns one CalculationEntry describing a facade wall into a list of PRProduct material lines. The
 * method copies the entry's fields into locals, computes the gross wall area from height and
 * length, and then runs a fixed sequence of regions. Each region tests string and decimal
 * selectors, computes a fractional quantity, rounds it up to a whole count, and appends a product
 * only when that count is above zero. Running totals filled by the panel and post regions feed the
 * later screw, tape, membrane and coating regions, so the regions must keep their order. Every
 * product added carries MaterialTypes.CF.
 */
using System;
using System.Collections.Generic;
using MaterialTypes = GalreLia.Shared.MaterialType;
using GalreLia.Shared.ViewModels;
using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;
#pragma warning disable CS0618, RECS0018, RECS0017, CS0219


namespace GalreLia.Api.Business
{
public partial class BCCalculator
{

/// <summary>
/// Keeps all working state in locals and returns a new list whose order follows the region order
/// below. The list can be empty when no selector matches. Input strings are compared with ==, which
/// is ordinal and case-sensitive, so "si" does not match "SI", and a null field simply matches
/// nothing.
/// </summary>
public static List<PRProduct> calculateMuroFachada(CalculationEntry entry)
{
    // newProd is only a reusable reference. Each region assigns a fresh PRProduct before filling
    // and adding it, so no two list entries share an object.
    PRProduct newProd = new PRProduct();
    List<PRProduct> newProdList = new List<PRProduct>();

    //Variables para obtener datos del controlador
    decimal SepFach = 0;
    // Selector strings copied from the entry. Each region compares them with fixed literals, and a
    // value outside those literals makes the matching regions produce zero and add nothing.
    string TipoEstFach = "";
    string PanelFach = "";
    string SistFach = "";
    string TipoPostFach = "";
    string TipPanCF = "";
    string TipBasCF = "";
    string AisCF = "";
    string CuantificarCF = "";
    string TipoJunta = "";
    string PostMedEntFach = "";

    // Windows counts the openings, and every opening is treated as having the same size
    // DimensionIzq × DimensionDer. Several regions subtract Windows times that area or add a fixed
    // number of pieces per opening.
    int Windows = 0;
    // CantPanCF and CantBasCF act as multipliers on panel and frame counts. A zero multiplies the
    // terms they scale to zero, so those products drop out.
    int CantPanCF = 0;
    int CantBasCF = 0;

    decimal LongitudF = 0;
    decimal HeightPisosF = 0;
    decimal DimensionIzq = 0;
    decimal DimensionDer = 0;
    decimal EspPanCF = 0;
    decimal SepBasCF = 0;
    decimal HeightF = 0;

    // cantidad and cantidadAdic are scratch values shared by all regions. Most regions zero them
    // at the start so that an earlier region's value is not carried into their own sum.
    decimal cantidad = 0;
    decimal cantidadAdic = 0;
    decimal m2_area = 0;
    // Area of one panel piece. It is set once below and reused by the panel regions as the divisor
    // that turns square metres into pieces.
    decimal pza_cfFachada_m2 = 0;

    // w6REG holds the current region's rounded-up whole count. Convert.ToInt32 throws
    // OverflowException if a quantity exceeds the int range.
    int w6REG = 0;
    // Cross-region tallies. Panel regions add to the panel totals and post regions add to the post
    // totals, and the consumable regions further down read them. totalPanelesCF counts Regular,
    // Dens Glass and both Exterior panels. Permabase and Permabase Flex go only to
    // totalPanelesPermabase.
    int totalPostesFachada = 0;
    int totalPostesMetalicos = 0;
    int totalPanelesCF = 0;
    int totalPanelesPermabase = 0;
    int totalPlacasEPS = 0;
    int totalPanelesRegular = 0;
    int totalPanelesExterior = 0;
    int totalPanelesGlass = 0;
    int totalMembrana = 0;

    // sepMaxTaquetesFijBordes is derived from SepFach in the fixing-anchor region.
    // espesorEstructura holds a frame thickness for the fiberglass mesh region.
    decimal sepMaxTaquetesFijBordes = 0;
    decimal espesorEstructura = 0;

    //Entradas
    TipoEstFach = entry.MFTipoEstFach;
    PanelFach = entry.MFPanelFach;
    SistFach = entry.MFSistFach;
    TipoPostFach = entry.MFTipoPostFach;
    SepFach = entry.MFSepFach;
    PostMedEntFach = entry.MFPostMedEntFach;

    CuantificarCF = entry.MFCuantificarCF;
    CantPanCF = entry.MFCantPanCF;
    EspPanCF = entry.MFEspPanCF;
    TipPanCF = entry.MFTipPanCF;
    CantBasCF = entry.MFCantBasCF;
    TipBasCF = entry.MFTipBasCF;
    SepBasCF = entry.MFSepBasCF;
    AisCF = entry.MFAisCF;

    // Height and length are converted to decimal, so all later arithmetic and equality tests stay
    // in decimal.
    HeightF = System.Convert.ToDecimal(entry.MFHeightF); //variable que ingresa el usuario
    LongitudF = System.Convert.ToDecimal(entry.MFLongitudF); //variable que ingresa el usuario

    // HeightPisosF is a divisor in several regions. The fixing-anchor region divides by it without
    // a guard, so a zero value throws DivideByZeroException there.
    HeightPisosF = System.Convert.ToDecimal(entry.MFHeightPisosF); //variable que ingresa el usuario
    TipoJunta = entry.MFTipoJunta;
    Windows = entry.MFWindows;
    DimensionIzq = entry.MFDimensionIzq;
    DimensionDer = entry.MFDimensionDer;

    // Gross area in square metres, with openings included. Only some regions subtract Windows ×
    // DimensionIzq × DimensionDer afterwards. Example: HeightF 3 and LongitudF 10 give 30.
    m2_area = HeightF * LongitudF;
    pza_cfFachada_m2 = 2.9768M; //Panel 1.22 x 2.44 = 2.976800 m2

    //CALCULO DE CF

    #region Panel Regular

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Decimal equality compares values, not scale, so an EspPanCF of 12.70 still matches 12.7M.
    // All three conditions must hold, otherwise this region yields zero.
    if ((EspPanCF == 12.7M) && (TipPanCF == "R") && (CuantificarCF == "SI"))
    {
        // Net area over panel area, times the layer count. Example: 30 m² with 2 openings of 1.2 ×
        // 1.5 gives (30 − 3.6) / 2.9768 ≈ 8.87; times CantPanCF 1 and rounded up, that is 9. If
        // the openings exceed the wall, the result is negative and nothing is added.
        cantidad = (m2_area - (decimal)Windows * (DimensionIzq * DimensionDer)) / pza_cfFachada_m2 * CantPanCF;
    }
    else { cantidad = 0; }

    // Math.Ceiling rounds any fraction up, so 8.01 becomes 9. A zero or negative value leaves
    // w6REG at or below zero, and the guard skips the product.
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Regular de 12.7 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        // Regular panels count in totalPanelesCF, which drives the screw regions, and in
        // totalPanelesRegular, which drives paper tape and joint compound.
        totalPanelesCF += w6REG;
        totalPanelesRegular += w6REG;
    }

    #endregion

    #region Panel Permabase

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((EspPanCF == 12.7M) && (TipPanCF == "PB") && (CuantificarCF == "SI"))
    {
        // Unlike the Regular region, this term uses the gross area without subtracting openings.
        cantidad = m2_area / pza_cfFachada_m2 * CantPanCF;
    }
    else { cantidad = 0; }

    // This second term is independent of the first: it depends on PanelFach and SepFach, not on
    // TipPanCF or CuantificarCF. When both terms apply, they are added before rounding. Only the
    // spacings 40.6 and 30.48 enable it here.
    if ((SepFach == 40.6M || SepFach == 30.48M) && (PanelFach == "Permabase"))
    {
        decimal espesorA = 0.0m;
        decimal espesorB = 0.0m;
        decimal separadores2 = 0.0m;
        // espesorA is a thickness picked from TipoPostFach and used only when there are openings.
        // With Windows 0 it stays zero, and an unlisted code also gives zero.
        if (Windows == 0) // Liso
        {
            espesorA = 0.0000m;
        }
        else if (TipoPostFach == "410PF20") //Neto
        {
            espesorA = 0.041M;
        }
        else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") //Neto
        {
            espesorA = 0.0635M;
        }
        else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18")
        {
            espesorA = 0.092M;
        }
        else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PF20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14")
        {
            espesorA = 0.1524M;
        }
        else
        {
            espesorA = 0.0000m;
        }

        // espesorB adds a second thickness from TipBasCF, but only for the Muro Cortina structure
        // type. Any other type leaves it at zero.
        if (TipoEstFach == "Muro Cortina")
        {
            if (TipBasCF == "410PM26")
            {
                espesorB = 0.041M;
            }
            else if (TipBasCF == "635PF20" || TipBasCF == "635PM26")
            {
                espesorB = 0.0635M;
            }
            else if (TipBasCF == "920PF20" || TipBasCF == "920PM26")
            {
                espesorB = 0.092M;
            }
            else
            {
                espesorB = 0.0000m;
            }
        }
        else
        {
            espesorB = 0.0000m;
        }
        separadores2 = espesorA + espesorB;
        // Net area plus a perimeter strip, all over panel area. The strip is 2 × DimensionDer + 2
        // × DimensionIzq times separadores2, added once whatever Windows is. Example: 30 m², 2
        // openings of 1.2 × 1.5, TipoPostFach 635PF20, Muro Tapón. Then separadores2 = 0.0635, the
        // strip is 5.4 × 0.0635 ≈ 0.343, and the term is (30 − 3.6 + 0.343) / 2.9768 ≈ 8.98.
        cantidadAdic = (m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (separadores2))) / pza_cfFachada_m2 * 1;
    }
    else { cantidadAdic = 0; }

    // Both terms are summed before a single round-up. So 10.08 + 8.98 gives 20, not 11 + 9.
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad + cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Permabase de 12.7 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        // Permabase pieces go to totalPanelesPermabase only, not totalPanelesCF. They therefore
        // feed the Permabase screw, fiberglass tape, membrane and base-coat regions, but not the
        // standard screw regions.
        totalPanelesPermabase += w6REG;
    }

    #endregion

    #region Panel Permabase Flex

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Same structure as the Permabase region, selected by the code "PBF" in both TipPanCF and
    // PanelFach. The second term here also requires EspPanCF 12.7.
    if ((EspPanCF == 12.7M) && (TipPanCF == "PBF") && (CuantificarCF == "SI"))
    {
        cantidad = m2_area / pza_cfFachada_m2 * CantPanCF;
    }
    else { cantidad = 0; }

    if ((SepFach == 40.6M || SepFach == 30.48M) && (PanelFach == "PBF") && (EspPanCF == 12.7M))
    {
        decimal espesorA = 0.0m;
        decimal espesorB = 0.0m;
        decimal separadores2 = 0.0m;
        if (Windows == 0) // Liso
        {
            espesorA = 0.0000m;
        }
        else if (TipoPostFach == "410PF20") //Neto
        {
            espesorA = 0.041M;
        }
        else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") //Neto
        {
            espesorA = 0.0635M;
        }
        else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18")
        {
            espesorA = 0.092M;
        }
        else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PF20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14")
        {
            espesorA = 0.1524M;
        }
        else
        {
            espesorA = 0.0000m;
        }

        if (TipoEstFach == "Muro Cortina")
        {
            // Here TipBasCF "410PF20" also maps to 0.041, a code the Permabase table does not
            // list.
            if (TipBasCF == "410PM26" || TipBasCF == "410PF20")
            {
                espesorB = 0.041M;
            }
            else if (TipBasCF == "635PF20" || TipBasCF == "635PM26")
            {
                espesorB = 0.0635M;
            }
            else if (TipBasCF == "920PF20" || TipBasCF == "920PM26")
            {
                espesorB = 0.092M;
            }
            else
            {
                espesorB = 0.0000m;
            }
        }
        else
        {
            espesorB = 0.0000m;
        }
        separadores2 = espesorA + espesorB;
        cantidadAdic = (m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (separadores2))) / pza_cfFachada_m2 * 1;
    }
    else { cantidadAdic = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad + cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Permabase Flex de 12.7 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        // Permabase Flex shares the totalPanelesPermabase tally with Permabase.
        totalPanelesPermabase += w6REG;
    }

    #endregion

    #region Panel Dens Glass

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((EspPanCF == 12.7M) && TipPanCF == "DG" && CuantificarCF == "SI")
    {
        cantidad = m2_area / pza_cfFachada_m2 * CantPanCF;
    }
    else
    {
        cantidad = 0;
    }

    // Selected by PanelFach "Dens Glass"; the first term uses TipPanCF "DG".
    if ((SepFach == 40.6M || SepFach == 30.48M) && (PanelFach == "Dens Glass"))
    {
        decimal espesorA = 0.0m;
        decimal espesorB = 0.0m;
        decimal separadores2 = 0.0m;
        if (Windows == 0) // Liso
        {
            espesorA = 0.0000m;
        }
        else if (TipoPostFach == "410PF20") //Neto
        {
            espesorA = 0.041M;
        }
        else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") //Neto
        {
            espesorA = 0.0635M;
        }
        else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18")
        {
            espesorA = 0.092M;
        }
        else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PF20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14")
        {
            espesorA = 0.1524M;
        }
        else
        {
            espesorA = 0.0000m;
        }

        if (TipoEstFach == "Muro Cortina")
        {
            if (TipBasCF == "410PM26")
            {
                espesorB = 0.041M;
            }
            else if (TipBasCF == "635PF20" || TipBasCF == "635PM26")
            {
                espesorB = 0.0635M;
            }
            else if (TipBasCF == "920PF20" || TipBasCF == "920PM26")
            {
                espesorB = 0.092M;
            }
            else
            {
                espesorB = 0.0000m;
            }
        }
        else
        {
            espesorB = 0.0000m;
        }
        separadores2 = espesorA + espesorB;
        cantidadAdic = (m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (separadores2))) / pza_cfFachada_m2 * 1;
    }
    else { cantidadAdic = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad + cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Glass Rey de 12.7 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPanelesCF += w6REG;
        // Counted in totalPanelesCF and totalPanelesGlass; the latter feeds fiberglass tape and
        // base coat.
        totalPanelesGlass += w6REG;
    }

    #endregion

    #region Panel Exterior REX

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((EspPanCF == 12.7M) && TipPanCF == "RE" && CuantificarCF == "SI")
    {
        cantidad = m2_area / pza_cfFachada_m2 * CantPanCF;
    }
    else
    {
        cantidad = 0;
    }

    // The exterior regions also accept spacing 61 for the second term, which the Permabase and
    // Dens Glass regions do not.
    if ((SepFach == 40.6M || SepFach == 30.48M || SepFach == 61M) && (PanelFach == "Resistente al Exterior C"))
    {
        decimal espesorA = 0.0m;
        decimal espesorB = 0.0m;
        decimal separadores2 = 0.0m;
        if (Windows == 0) // Liso
        {
            espesorA = 0.0000m;
        }
        else if (TipoPostFach == "410PF20") //Neto
        {
            espesorA = 0.041M;
        }
        else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") //Neto
        {
            espesorA = 0.0635M;
        }
        else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18")
        {
            espesorA = 0.092M;
        }
        else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14")
        {
            espesorA = 0.1524M;
        }
        else
        {
            espesorA = 0.0000m;
        }

        if (TipoEstFach == "Muro Cortina")
        {
            if (TipBasCF == "410PM26")
            {
                espesorB = 0.041M;
            }
            else if (TipBasCF == "635PF20" || TipBasCF == "635PM26")
            {
                espesorB = 0.0635M;
            }
            else if (TipBasCF == "920PF20" || TipBasCF == "920PM26")
            {
                espesorB = 0.092M;
            }
            else
            {
                espesorB = 0.0000m;
            }
        }
        else
        {
            espesorB = 0.0000m;
        }
        separadores2 = espesorA + espesorB;
        cantidadAdic = (m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (separadores2))) / pza_cfFachada_m2 * 1;
    }
    else { cantidadAdic = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad + cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Exterior Rey de 12.7 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPanelesCF += w6REG;
        // Both exterior variants share totalPanelesExterior.
        totalPanelesExterior += w6REG;
    }
    #endregion

    #region Panel Exterior REXX

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((EspPanCF == 12.7M) && TipPanCF == "REX" && CuantificarCF == "SI")
    {
        cantidad = m2_area / pza_cfFachada_m2 * CantPanCF;
    }
    else
    {
        cantidad = 0;
    }

    // Selected by PanelFach "Resistente al Exterior X" and TipPanCF "REX"; the arithmetic matches
    // the previous region.
    if ((SepFach == 40.6M || SepFach == 30.48M || SepFach == 61M) && (PanelFach == "Resistente al Exterior X"))
    {
        decimal espesorA = 0.0m;
        decimal espesorB = 0.0m;
        decimal separadores2 = 0.0m;
        if (Windows == 0) // Liso
        {
            espesorA = 0.0000m;
        }
        else if (TipoPostFach == "410PF20") //Neto
        {
            espesorA = 0.041M;
        }
        else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") //Neto
        {
            espesorA = 0.0635M;
        }
        else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18")
        {
            espesorA = 0.092M;
        }
        else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14")
        {
            espesorA = 0.1524M;
        }
        else
        {
            espesorA = 0.0000m;
        }

        if (TipoEstFach == "Muro Cortina")
        {
            if (TipBasCF == "410PM26")
            {
                espesorB = 0.041M;
            }
            else if (TipBasCF == "635PF20" || TipBasCF == "635PM26")
            {
                espesorB = 0.0635M;
            }
            else if (TipBasCF == "920PF20" || TipBasCF == "920PM26")
            {
                espesorB = 0.092M;
            }
            else
            {
                espesorB = 0.0000m;
            }
        }
        else
        {
            espesorB = 0.0000m;
        }
        separadores2 = espesorA + espesorB;
        cantidadAdic = (m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (separadores2))) / pza_cfFachada_m2 * 1;
    }
    else { cantidadAdic = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad + cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Panel Exterior Rey X de 15.9 mm x 1.22 x 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPanelesCF += w6REG;
        totalPanelesExterior += w6REG;
    }
    #endregion

    //INICIO CANALES Y BASTIDORES

    #region Poste Metálico calibre 26 de 4.10 cm y 2.44 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Metal posts need all three conditions: frame code 410PM26, the Muro Cortina type, and
    // CuantificarCF "SI". The storey height then picks between the pair of regions: at most 2.44
    // here, above 2.44 in the next.
    if ((TipBasCF == "410PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF <= 2.44M)
        {
            // Per-square-metre factor picked by SepBasCF. A spacing other than these three leaves
            // cantidad at 0, so only the per-opening term remains.
            if (SepBasCF == 61M) { cantidad = 0.7210623M; }
            else if (SepBasCF == 40.6M) { cantidad = 1.05944844M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.39460651M; }

            // Factor × area plus two pieces per opening, times the frame layer count. Example:
            // SepBasCF 40.6, 30 m², 2 openings, CantBasCF 1. Then 1.05944844 × 30 ≈ 31.78, plus 4
            // gives 35.78, rounded up to 36.
            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    // This region rounds cantidadAdic, not cantidad. The else branches zero cantidad, but
    // cantidadAdic was already reset at the top.
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 4.10 cm y 2.44 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        // Metal posts feed totalPostesMetalicos, which the Framer screw region multiplies by 4.
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Poste Metálico calibre 26 de 4.10 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Mirrors the previous region for storeys above 2.44, so for a given storey height only one of
    // the pair can produce posts.
    if ((TipBasCF == "410PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF > 2.44M)
        {
            if (SepBasCF == 61M) { cantidad = 0.587489922063961M; }
            else if (SepBasCF == 40.6M) { cantidad = 0.857558749899055M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.12568521147971M; }

            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 4.10 cm y 3.05 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Poste Metálico calibre 26 de 6.35 cm y 2.44 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Same logic as the 4.10 cm pair, keyed on 635PM26; the 9.20 cm pair below uses 920PM26.
    if ((TipBasCF == "635PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF <= 2.44M)
        {
            if (SepBasCF == 61M) { cantidad = 0.7210623M; }
            else if (SepBasCF == 40.6M) { cantidad = 1.05944844M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.39460651M; }

            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 6.35 cm y 2.44 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Poste Metálico calibre 26 de 6.35 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "635PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF > 2.44M)
        {
            if (SepBasCF == 61M) { cantidad = 0.587489922063961M; }
            else if (SepBasCF == 40.6M) { cantidad = 0.857558749899055M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.12568521147971M; }

            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 6.35 cm y 3.05 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Poste Metálico calibre 26 de 9.20 cm y 2.44 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF <= 2.44M)
        {
            if (SepBasCF == 61M) { cantidad = 0.7210623M; }
            else if (SepBasCF == 40.6M) { cantidad = 1.05944844M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.39460651M; }

            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 9.20 cm y 2.44 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Poste Metálico calibre 26 de 9.20 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        if (HeightPisosF > 2.44M)
        {
            if (SepBasCF == 61M) { cantidad = 0.587489922063961M; }
            else if (SepBasCF == 40.6M) { cantidad = 0.857558749899055M; }
            else if (SepBasCF == 30.48M) { cantidad = 1.12568521147971M; }

            cantidadAdic = ((cantidad) * (m2_area) + Windows * 2) * CantBasCF;
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidadAdic));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Metálico calibre 26 de 9.20 cm y 3.05 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesMetalicos += w6REG;
    }

    #endregion

    #region Canal de Amarre calibre 26 de 4.10 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "410PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        // Wall length taken as area ÷ storey height and counted twice, plus 2 × DimensionIzq per
        // opening, divided by the 3.05 in the product name and multiplied by CantBasCF. Example:
        // 30 m², HeightPisosF 3, 2 openings with DimensionIzq 1.2 give (20 + 4.8) / 3.05 ≈ 8.13,
        // so 9 pieces.
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * DimensionIzq) / 3.05M * CantBasCF;
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Amarre calibre 26 de 4.10 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Canal de Amarre calibre 26 de 6.35 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "635PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * DimensionIzq) / 3.05M * CantBasCF;
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Amarre calibre 26 de 6.35 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Canal de Amarre calibre 26 de 9.20 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * DimensionIzq) / 3.05M * CantBasCF;
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Amarre calibre 26 de 9.20 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Poste Fachada calibre 20 de 6.35 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Facade posts are selected by TipoPostFach, not by structure type. They also need
    // PostMedEntFach "SI" and a storey height of at least 2.44.
    if (TipoPostFach == "635PF20")
    {
        if ((PostMedEntFach == "SI") && (HeightPisosF >= 2.44M))
        {
            // These are three separate ifs, but SepFach can equal only one value, so at most one
            // assigns. Any other spacing leaves cantidad at 0.
            if (SepFach == 61M) { cantidad = 0.587489922063961M * m2_area + Windows * 2; }
            if (SepFach == 40.6M) { cantidad = 0.857558749899055M * m2_area + Windows * 2; }
            if (SepFach == 30.48M) { cantidad = 1.12568521147971M * m2_area + Windows * 2; }

            // Extra posts: wall length (area ÷ storey height) divided by 4.88 for Permabase and
            // Permabase Flex, or by 9.15 for other panels.
            if ((PanelFach == "Permabase") || (PanelFach == "PBF")) { cantidadAdic = ((m2_area) / HeightPisosF) / 4.88M; }
            if ((PanelFach != "Permabase") && (PanelFach != "PBF")) { cantidadAdic = ((m2_area) / HeightPisosF) / 9.15M; }
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    // CantBasCF multiplies the post sum, so a zero frame count drops facade posts. Example:
    // spacing 40.6, 30 m², 2 openings, HeightPisosF 3, non-Permabase. Then 0.857558749899055 × 30
    // ≈ 25.73, plus 4 is 29.73, plus 10 / 9.15 ≈ 1.09 gives 30.82, so 31.
    w6REG = System.Convert.ToInt32(Math.Ceiling((cantidad + cantidadAdic) * CantBasCF));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Fachada calibre 20 de 6.35 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        // Facade posts feed totalPostesFachada, which both head-screw regions read.
        totalPostesFachada += w6REG;
    }
    #endregion

    #region Poste Fachada calibre 20 de 9.20 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (TipoPostFach == "920PF20")
    {
        if ((PostMedEntFach == "SI") && (HeightPisosF >= 2.44M))
        {
            if (SepFach == 61M) { cantidad = 0.587489922063961M * m2_area + Windows * 2; }
            if (SepFach == 40.6M) { cantidad = 0.857558749899055M * m2_area + Windows * 2; }
            if (SepFach == 30.48M) { cantidad = 1.12568521147971M * m2_area + Windows * 2; }

            // The divisor choice is a single if/else here, equivalent to the paired tests of the
            // 6.35 cm region.
            if ((PanelFach == "Permabase") || (PanelFach == "PBF")) { cantidadAdic = ((m2_area) / HeightPisosF) / 4.88M; } else { cantidadAdic = ((m2_area) / HeightPisosF) / 9.15M; }
        }
        else { cantidad = 0; }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling((cantidad + cantidadAdic) * CantBasCF));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Poste Fachada calibre 20 de 9.20 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPostesFachada += w6REG;
    }

    #endregion

    #region Poste Fachada cal. 20 de 15.24 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // The whole region, including the add, sits inside this test. For any other TipoPostFach,
    // w6REG stays at the 0 set above.
    if (TipoPostFach == "1524PF20")
    {
        if (TipoPostFach == "1524PF20")
        {
            if ((PostMedEntFach == "SI") && (HeightPisosF >= 2.44M))
            {
                if (SepFach == 61M)
                {
                    // Smaller per-area factors than the 6.35 and 9.20 cm posts use for the same
                    // spacings.
                    cantidad = 0.438524M * m2_area + Windows * 2;
                }
                if (SepFach == 40.6M)
                {
                    cantidad = 0.658866M * m2_area + Windows * 2;
                }
                if (SepFach == 30.48M)
                {
                    cantidad = 0.87762M * m2_area + Windows * 2;
                }
                if ((PanelFach == "Permabase") || (PanelFach == "PBF")) { cantidadAdic = ((m2_area) / HeightPisosF) / 4.88M; }
                if ((PanelFach != "Permabase") && (PanelFach != "PBF")) { cantidadAdic = ((m2_area) / HeightPisosF) / 9.15M; }
            }
            else { cantidad = 0; }
        }
        else { cantidad = 0; }

        w6REG = System.Convert.ToInt32(Math.Ceiling((cantidad + cantidadAdic) * CantBasCF));
        if (w6REG > 0)
        {
            newProd = new PRProduct();
            newProd.Name = "Poste Fachada cal. 20 de 15.24 cm y 3.05 m";
            newProd.Quantity = System.Convert.ToDecimal(w6REG);
            newProd.MaterialType = (int)MaterialTypes.CF;
            newProd.Unit = "Pzas";
            newProdList.Add(newProd);
            totalPostesFachada += w6REG;
        }
    }
    #endregion

    #region Poste Viga cal. 20 de 15.24 cm y 4.00 m

    // Beam posts use the same factors and wall-length term as the 15.24 cm facade post, but
    // require PostMedEntFach other than "SI". Only "Permabase" picks the 4.88 divisor. Their count
    // is not added to totalPostesFachada.
    if (TipoPostFach == "1524PV20")
    {
        if (TipoPostFach == "1524PV20")
        {
            if (PostMedEntFach != "SI")
            {
                if (SepFach == 61M)
                {
                    cantidad = 0.438524M * m2_area + Windows * 2;
                }
                if (SepFach == 40.6M)
                {
                    cantidad = 0.658866M * m2_area + Windows * 2;
                }
                if (SepFach == 30.48M)
                {
                    cantidad = 0.87762M * m2_area + Windows * 2;
                }
                if (PanelFach == "Permabase") { cantidadAdic = ((m2_area) / HeightPisosF) / 4.88M; }
                if (PanelFach != "Permabase") { cantidadAdic = ((m2_area) / HeightPisosF) / 9.15M; }

            }
            else { cantidad = 0; }
        }
        else { cantidad = 0; }

        w6REG = System.Convert.ToInt32(Math.Ceiling((cantidad + cantidadAdic) * CantBasCF));
        if (w6REG > 0)
        {
            newProd = new PRProduct();
            newProd.Name = "Poste Viga cal. 20 de 15.24 cm y 4.00 m";
            newProd.Quantity = System.Convert.ToDecimal(w6REG);
            newProd.MaterialType = (int)MaterialTypes.CF;
            newProd.Unit = "Pzas";
            newProdList.Add(newProd);
        }

    }

    #endregion

    #region Canal de Carga cal. 22 de 4.10 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Bearing track selected by TipoPostFach. For Muro Tapón it covers the wall length twice plus
    // 2 × (0.4 + DimensionIzq) per opening, times CantBasCF. For Muro Cortina only the opening
    // term counts, without CantBasCF.
    if ((TipoPostFach == "410PF20") && (TipoEstFach == "Muro Tapón"))
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * (0.4M + DimensionIzq)) / 3.05M * CantBasCF;
    }
    else if ((TipoPostFach == "410PF20") && (TipoEstFach == "Muro Cortina"))
    {
        // Example: 2 openings with DimensionIzq 1.2 give 2 × 2 × 1.6 = 6.4; ÷ 3.05 ≈ 2.10, so 3
        // pieces.
        cantidad = (Windows * 2 * (0.4M + DimensionIzq)) / 3.05M;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Carga cal. 22 de 4.10 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }
    #endregion

    #region Canal de Carga calibre 22 de 6.35 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Accepts both 635PF20 and 635PF18; the 9.20 cm region below accepts the matching 920 pair.
    if ((TipoPostFach == "635PF20" || TipoPostFach == "635PF18") && TipoEstFach == "Muro Tapón")
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * (0.4M + DimensionIzq)) / 3.05M * CantBasCF;
    }
    else if ((TipoPostFach == "635PF20" || TipoPostFach == "635PF18") && TipoEstFach == "Muro Cortina")
    {
        cantidad = (Windows * 2 * (0.4M + DimensionIzq)) / 3.05M;
    }
    else
    {
        cantidad = 0;
    }
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Carga calibre 22 de 6.35 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }
    #endregion

    #region Canal de Carga calibre 22 de 9.20 cm y 3.05 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipoPostFach == "920PF20" || TipoPostFach == "920PF18") && TipoEstFach == "Muro Tapón")
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * (0.4M + DimensionIzq)) / 3.05M * CantBasCF;
    }
    else if ((TipoPostFach == "920PF20" || TipoPostFach == "920PF18") && TipoEstFach == "Muro Cortina")
    {
        cantidad = (Windows * 2 * (0.4M + DimensionIzq)) / 3.05M;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Carga calibre 22 de 9.20 cm y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Canal de Carga calibre 22 de 15.24 cm y 3.96 m

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipoPostFach == "1524PF20" || TipoPostFach == "1524PF18" || TipoPostFach == "1524PF14") && TipoEstFach == "Muro Tapón")
    {
        // The Muro Tapón branch of this region divides by 3.96, the length in its product name.
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * (0.4M + DimensionIzq)) / 3.96M * CantBasCF;
    }
    else if ((TipoPostFach == "1524PF20" || TipoPostFach == "1524PF18" || TipoPostFach == "1524PF14") && TipoEstFach == "Muro Cortina")
    {
        cantidad = (Windows * 2 * (0.4M + DimensionIzq)) / 3.05M;
    }
    else
    {
        cantidad = 0;
    }
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Carga cal. 22 de 15.24 cm y 3.96 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }
    #endregion

    #region Canal de Viga calibre 22 de 15.24 cm y 3.96 m

    // Beam track is keyed on the 1524 PV codes instead of the PF codes, with the same arithmetic
    // as the 15.24 cm bearing track.
    if ((TipoPostFach == "1524PV20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14") && TipoEstFach == "Muro Tapón")
    {
        cantidad = ((m2_area / HeightPisosF * 2) + Windows * 2 * (0.4M + DimensionIzq)) / 3.96M * CantBasCF;
    }
    else if ((TipoPostFach == "1524PV20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14") && TipoEstFach == "Muro Cortina")
    {
        cantidad = (Windows * 2 * (0.4M + DimensionIzq)) / 3.05M;
    }
    else
    {
        cantidad = 0;
    }
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Canal de Viga cal. 22 de 15.24 cm y 3.96 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo Framer cuerda sencilla 7

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Framer screws: 4 per metal post plus 20 per opening. This needs totalPostesMetalicos
    // complete, so it must run after all metal post regions. Example: 36 posts and 2 openings give
    // 184.
    if ((TipBasCF == "410PM26" || TipBasCF == "635PM26" || TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        cantidad = totalPostesMetalicos * 4 + Windows * 20;
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo Framer cuerda sencilla 7 x 7/16''";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region STD 6x 1 1/8 (Negro) (Base) 

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Skipped entirely when TipPanCF is "PB". With CantPanCF other than 1 or 2, cantidad stays 0.
    if (TipPanCF != "PB")
    {
        if ((TipBasCF == "410PM26" || TipBasCF == "635PM26" || TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
        {
            if (CantPanCF == 1)
            {
                if (SepBasCF == 61M)
                {
                    // Integer arithmetic: totalPanelesCF × 36 is always even, so the division by 2
                    // loses nothing. Example: 9 panels at spacing 61 give 162.
                    cantidad = totalPanelesCF * 36 / 2;
                }
                else
                {
                    cantidad = totalPanelesCF * 44 / 2;
                }
            }
            else if (CantPanCF == 2)
            {
                if (SepBasCF == 61M)
                {
                    // Decimal arithmetic for two layers. Example: 9 panels at a spacing other than
                    // 61 give 9 / 1.5 / 2 × 22 = 66.
                    cantidad = totalPanelesCF / 1.50M / 2 * 18;
                }
                else
                {
                    cantidad = totalPanelesCF / 1.50M / 2 * 22;
                }
            }
        }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo Std cuerda sencilla 6 x 1 1/8''";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region STD 6x1 5/8 (BASE)

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (TipPanCF != "PB")
    {
        // Only for two panel layers, using the same tally with factor 36 or 44. Example: 9 panels
        // at spacing 40.6 give 132.
        if ((TipBasCF == "410PM26" || TipBasCF == "635PM26" || TipBasCF == "920PM26") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI") && (CantPanCF == 2))
        {
            if (SepBasCF == 61M)
            {
                cantidad = totalPanelesCF / 1.50M / 2 * 36;
            }
            else
            {
                cantidad = totalPanelesCF / 1.50M / 2 * 44;
            }
        }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo Std cuerda sencilla 6 x 1 5/8''";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo Cabeza Extraplana 8 x 1/2'' punta de broca para postes de 6.35 y 9.20 cm 

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if ((TipBasCF == "635PF20" || TipBasCF == "920PF20") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "SI"))
    {
        // Head screws for PF frames on Muro Cortina: 4 per facade post, plus 48 per opening when
        // panels are quantified. Example: 20 posts and 2 openings give 80 + 96 = 176.
        cantidad = totalPostesFachada * 4 + Windows * 48;
    }
    else if ((TipBasCF == "635PF20" || TipBasCF == "920PF20") && (TipoEstFach == "Muro Cortina") && (CuantificarCF == "NO"))
    {
        cantidad = totalPostesFachada * 4 + Windows * 24;
    }
    else if (TipoEstFach == "Muro Tapón")
    {
        // For Muro Tapón the first matching test wins. PostMedEntFach "SI" uses a plain 4 per
        // post. Otherwise the post term is scaled by 6, 4 or 3.05 over storey height, depending on
        // the post code. Example: 20 posts, scale 3.05, HeightPisosF 3 give 80 × 3.05 / 3 ≈ 81.33,
        // plus 48 for 2 openings, so 130.
        if (PostMedEntFach == "SI")
        {
            cantidad = totalPostesFachada * 4 + Windows * 24;
        }
        else if (TipoPostFach == "1524PV14")
        {
            cantidad = (totalPostesFachada * 4) * (new decimal(6) / HeightPisosF) + Windows * 24;
        }
        else if (TipoPostFach == "1524PV18" || TipoPostFach == "1524PV20")
        {
            cantidad = (totalPostesFachada * 4) * (new decimal(4) / HeightPisosF) + Windows * 24;
        }
        else if (TipoPostFach == "410PF20" || TipoPostFach == "920PV18" || TipoPostFach == "635PV18" || (TipoPostFach == "920PF20" && HeightPisosF > 2.44M) || (TipoPostFach == "635PF20" && HeightPisosF > 2.44M))
        {
            cantidad = (totalPostesFachada * 4) * (3.05M / HeightPisosF) + Windows * 24;
        }
        else
        {
            cantidad = totalPostesFachada * 4 + Windows * 24;
        }
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo Cabeza Extraplana 8 x 1/2'' punta de broca";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo Cabeza Hexagonal 3/4 punta de broca para postes de 15.24 cm 

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Hex screws: 10 per facade post, only for Muro Cortina. A Muro Tapón wall gets none here.
    if (TipoEstFach == "Muro Cortina")
    {
        cantidad = totalPostesFachada * 10;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo Cabeza Hexagonal 3/4'' punta de broca";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo para Permabase 6 Hexagonal punta de aguja para fijar Cf a Postes.

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Enabled by any of four panel codes. The count is 44 per piece in totalPanelesPermabase, so
    // 20 pieces give 880.
    if (TipPanCF == "PBF" || PanelFach == "Permabase" || PanelFach == "PBF" || TipPanCF == "Permabase")
    {
        if ((TipBasCF == "410PF20" || TipBasCF == "635PF20" || TipBasCF == "920PF20" || TipBasCF == "1524PF20") && (CuantificarCF == "SI"))
        {
            cantidad = totalPanelesPermabase * 44;
        }
        else
        {
            cantidad = totalPanelesPermabase * 44;
        }
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo para Permabase";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo estándar punta de broca 6 x 1 1/8''

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // A Permabase or Permabase Flex facade on Muro Cortina gets none of these screws, and every
    // later test is skipped.
    if ((TipoEstFach == "Muro Cortina") && (PanelFach == "Permabase" || PanelFach == "PBF"))
    {
        cantidad = 0;
    }
    else if (CantPanCF == 1)
    {
        // && binds tighter than ||. So this reads: Muro Tapón, or Muro Cortina with a TipBasCF
        // other than 635PF20 and 920PF20.
        if (TipoEstFach == "Muro Tapón" || TipoEstFach == "Muro Cortina" && (TipBasCF != "635PF20" && TipBasCF != "920PF20"))
        {
            if (SepFach == 61M)
            {
                // Rates per panel at spacing 61 are 36 when panels are not quantified or on Muro
                // Tapón, and 18 otherwise. Other spacings use 44 or 22 in the same pattern.
                if (CuantificarCF == "NO") { cantidad = totalPanelesCF * 36; }
                else if (TipoEstFach == "Muro Tapón") { cantidad = totalPanelesCF * 36; }
                else { cantidad = totalPanelesCF * 18; }
            }
            else if (CuantificarCF == "NO") { cantidad = totalPanelesCF * 44; }
            else if (TipoEstFach == "Muro Tapón") { cantidad = totalPanelesCF * 44; }
            else { cantidad = totalPanelesCF * 22; }
        }
        else if (TipoEstFach == "Muro Cortina" && CuantificarCF == "SI" && (TipBasCF == "635PF20" || TipBasCF == "920PF20"))
        {
            if (SepFach == 61M) { cantidad = totalPanelesCF * 36; }
            else { cantidad = totalPanelesCF * 44; }
        }
    }
    else if (TipoEstFach == "Muro Tapón" || TipoEstFach == "Muro Cortina" && (TipBasCF != "635PF20" && TipBasCF != "920PF20"))
    {
        // Reached for any CantPanCF other than 1, with the same precedence rule as the
        // single-layer test.
        if (SepFach == 61M)
        {
            if (CuantificarCF == "NO") { cantidad = totalPanelesCF * 36; }
            else if (TipoEstFach == "Muro Tapón")
            {
                // Fractional rates per panel: 36 × 2/3 is 24 and 44 × 1/3 is about 14.67, before
                // the panel count multiplies them.
                decimal dosTercios = 2M / 3M;
                cantidad = totalPanelesCF * (new decimal(36) * dosTercios);
            }
            else { cantidad = totalPanelesCF * (new decimal(36) * (1M / 3M)); }
        }
        else if (CuantificarCF == "NO") { cantidad = totalPanelesCF * 44; }
        else if (TipoEstFach == "Muro Tapón")
        {
            if (PanelFach == "Permabase") { cantidad = totalPanelesCF * 22; }
            else { cantidad = totalPanelesCF * (new decimal(22) * (2M / 3M)); }
        }
        else { cantidad = totalPanelesCF * (new decimal(44) * (1M / 3M)); }
    }
    else if (TipoEstFach == "Muro Cortina" && CuantificarCF == "SI")
    {
        if (TipBasCF == "635PF20" || TipBasCF == "920PF20")
        {
            if (SepFach == 61M) { cantidad = totalPanelesCF * (new decimal(36) * (2M / 3M)); }
            else { cantidad = totalPanelesCF * (new decimal(44) * (2M / 3M)); }
        }
    }

    // Rounding to 2 places before Ceiling absorbs the tiny excess from decimal thirds. 2M / 3M is
    // stored as 0.666…667, so 36 times it is just above 24 and Ceiling alone would give 25. Round
    // first brings it back to 24.00.
    w6REG = System.Convert.ToInt32(Math.Ceiling(Math.Round(cantidad, 2)));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo estándar punta de broca 6 x 1 1/8''";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Tornillo estándar punta de broca 6 x 1 5/8''

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Longer screws apply only to more than one panel layer, on Muro Tapón, with panels
    // quantified.
    if (CantPanCF == 1)
    {
        cantidad = 0;
    }
    else if (TipoEstFach == "Muro Tapón")
    {
        // Permabase or Permabase Flex at spacing 40.6 uses 22 per panel. Other panels use 44/3 per
        // panel at 40.6, or 36/3 at 61.
        if (SepFach == 40.6M && (PanelFach == "Permabase" || PanelFach == "PBF") && CuantificarCF == "SI")
        {
            cantidad = totalPanelesCF * 22;
        }
        else if (SepFach == 40.6M && CuantificarCF == "SI")
        {
            cantidad = totalPanelesCF * (new decimal(44) * (1M / 3M));
        }
        else if (SepFach == 61M && CuantificarCF == "SI")
        {
            // Example: 9 panels at spacing 61 give 9 × 12 = 108. 1M / 3M is stored slightly low,
            // so the product sits just under 108, and Ceiling returns 108.
            cantidad = totalPanelesCF * (new decimal(36) * (1M / 3M));
        }
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Tornillo estándar punta de broca 6 x 1 5/8''";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Taquetes fijadores

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    sepMaxTaquetesFijBordes = 0;
    // A spacing of 30.48 is replaced by 30.5, and any other SepFach is used as is. A zero spacing
    // makes the division below throw DivideByZeroException.
    if (SepFach == 30.48M) { sepMaxTaquetesFijBordes = 30.5M; } else { sepMaxTaquetesFijBordes = SepFach; }

    if (TipoEstFach == "Muro Tapón")
    {
        // Anchors along the wall length (area ÷ storey height) at the spacing in metres, times 2.
        // Example: 30 m², HeightPisosF 3, SepFach 40.6 give 10 / 0.406 ≈ 24.63, × 2 = 49.26, so
        // 50.
        cantidad = m2_area / HeightPisosF / (sepMaxTaquetesFijBordes / 100M) * 2 * 1;
    }
    else
    {
        cantidad = m2_area / HeightPisosF / (sepMaxTaquetesFijBordes / 100M) * 2 * 1;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Taquetes fijadores";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Reborde J de 1/2
    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // J trim is wall length over 3.05 per piece, for spacings 40.6 and 30.48; the next region
    // covers 61. Other spacings add neither. Example: LongitudF 10 gives 3.28, so 4.
    if (SepFach == 40.6M || SepFach == 30.48M)
    {
        cantidad = LongitudF / 3.05M;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Reborde ''J'' vinílico de 1/2'' de espesor y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Reborde J de 5/8

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (SepFach == 61M)
    {
        cantidad = LongitudF / 3.05M;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Reborde 'J' vinílico de 5/8'' de espesor y 3.05 m";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Junta de control Visible Ø 1/2" x 3.05 de vinílica de espesor (#E204, siliconable)

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (TipoJunta == "VISIBLE")
    {
        if (PanelFach == "Permabase" || PanelFach == "PBF")
        {
            // Visible joints are area / 3.05 / 4.88 for Permabase and Permabase Flex, or / 9.15
            // otherwise. Example: 30 m² with another panel gives 30 / 3.05 / 9.15 ≈ 1.07, so 2.
            cantidad = m2_area / 3.05M / 4.88M;
        }
        else
        {
            cantidad = m2_area / 3.05M / 9.15M;
        }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Junta de control vinilica de 1/2'' de espesor";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Junta Oculta Z, J, S-E y sus variantes (Silicon blanco)

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Hidden joints divide by 3.5 instead of 3.05, and the unit is cartridges. Only PanelFach
    // "Permabase" takes the 4.88 divisor here; "PBF" falls to 9.15.
    if (TipoJunta == "OCULTA")
    {//Silicon blanco
        if (PanelFach == "Permabase")
        {
            cantidad = m2_area / 3.5M / 4.88M;
        }
        else
        {
            cantidad = m2_area / 3.5M / 9.15M;
        }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Sellador acrílico base agua (silicón) para junta de control. (Cordón de 1/2'' ancho x 1/4'' de profundidad) 300 ml";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "cartucho";
        newProdList.Add(newProd);
    }

    #endregion

    #region Varilla de respaldo Ø 3/4 (Polipropileno expandido) de tipo (BACKER-ROD) para Junta oculta z

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (TipoJunta == "OCULTA")
    {
        if (PanelFach == "Permabase")
        {
            // Backing rod in metres: area / 4.88 or / 9.15, under the same PanelFach test as the
            // sealant. Example: 30 m² with another panel gives 3.28, so 4 m.
            cantidad = m2_area / 4.88M;
        }
        else
        {
            cantidad = m2_area / 9.15M;
        }
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Varilla de respaldo 'Backer Road' de 3/4'' de diámetro";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "m";
        newProdList.Add(newProd);
    }

    #endregion

    #region Placa de poliestireno expandido para EIFS

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    if (SistFach == "EIFS")
    {
        // Net area over one 0.61 × 1.22 plate, which is 0.7442 m². Only the EIFS system adds
        // these. Example: 26.4 m² net gives 35.47, so 36 plates.
        cantidad = (m2_area - Windows * (DimensionDer * DimensionIzq)) / (0.61M * 1.22M);
    }
    else { cantidad = 0; }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Placa de poliestireno expandido 0.61 m x 1.22 m con densidad de 16 Kg/m3 y mínimo 1'' de espesor";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
        totalPlacasEPS += w6REG;
    }

    #endregion

    #region Arandela plástica con tornillo

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Nine washers per plate counted above, so 36 plates give 324. With no EIFS plates this is 0
    // and nothing is added.
    cantidad = totalPlacasEPS * 9;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Arandela plástica con tornillo de 2'' punta de broca.";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Pzas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Cinta de papel para juntas

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Only Regular panels count here: 3.76 per panel over the 76.25 per roll in the product name.
    // Example: 9 panels give 33.84 / 76.25 ≈ 0.44, so 1 roll.
    cantidad = totalPanelesRegular * 3.76M / 76.25M;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Cinta de Papel para juntas de 2 1/16'' x 76.25 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Rollos";
        newProdList.Add(newProd);
    }

    #endregion

    #region Cinta de fibra de vidrio

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Exterior, Dens Glass and Permabase (including Flex) panels share the same 3.76 per panel,
    // over 45.7 per roll.
    cantidad = (totalPanelesExterior + totalPanelesGlass + totalPanelesPermabase) * 3.76M / 45.7M;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Cinta de fibra de vidrio de 3'' x 45.7 m ";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Rollos";
        newProdList.Add(newProd);
    }

    #endregion

    #region Malla de fibra de vidrio 

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    espesorEstructura = 0;
    // cantidadAdic is reused here as a post thickness from TipoPostFach. Unlike the panel regions,
    // it does not check Windows, and 1524PF20 is not listed, so that code gives 0.
    if (TipoPostFach == "410PF20") { cantidadAdic = 0.041M; }
    else if (TipoPostFach == "635PF20" || TipoPostFach == "635PV18") { cantidadAdic = 0.0635M; }
    else if (TipoPostFach == "920PF20" || TipoPostFach == "920PV18") { cantidadAdic = 0.092M; }
    else if (TipoPostFach == "1524PV20" || TipoPostFach == "1524PV18" || TipoPostFach == "1524PV14") { cantidadAdic = 0.1524M; }
    else { cantidadAdic = 0; }

    // espesorEstructura adds a frame thickness from TipBasCF, for Muro Cortina only.
    if (TipoEstFach == "Muro Cortina")
    {
        if (TipBasCF == "410PM26") { espesorEstructura = 0.041M; }
        else if (TipBasCF == "635PF20" || TipBasCF == "635PM26") { espesorEstructura = 0.0635M; }
        else if (TipBasCF == "920PF20" || TipBasCF == "920PM26") { espesorEstructura = 0.092M; }
        else { espesorEstructura = 0; }
    }
    else
    {
        espesorEstructura = 0;
    }
    // Net area plus the same perimeter strip as the panel regions, over 39.95 per roll; this runs
    // for every facade. Example: 30 m², 2 openings of 1.2 × 1.5, TipoPostFach 920PF20, Muro Tapón
    // give (26.4 + 5.4 × 0.092) / 39.95 ≈ 0.67, so 1 roll.
    cantidad = ((m2_area - Windows * (DimensionIzq * DimensionDer) + ((DimensionDer + DimensionDer + DimensionIzq + DimensionIzq) * (cantidadAdic + espesorEstructura))) / 39.95M) * 1;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Malla de fibra de vidrio";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Rollos";
        newProdList.Add(newProd);
    }

    #endregion

    #region membrana climática

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // One roll per 91.5 Permabase pieces, so 20 pieces give 0.22, rounded up to 1. The rolls are
    // tallied in totalMembrana for the tape below.
    cantidad = totalPanelesPermabase / 91.5M * 1;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Membrana climática Tyvek 'Stucco Wrap'";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Rollos";
        newProdList.Add(newProd);
        totalMembrana += w6REG;
    }

    #endregion

    #region Cinta transparente auto-pegable

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // 2.2 tape rolls per membrane roll, so 1 roll gives 2.2, rounded up to 3.
    cantidad = totalMembrana * 2.2M;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Cinta adhesiva 'Tyvek tape'";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Rollos";
        newProdList.Add(newProd);
    }

    #endregion

    #region Compuesto estándar Plus

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Regular panel area times 0.678 per square metre, over the 21.8 in the product name. Example:
    // 9 panels give 26.79 × 0.678 ≈ 18.16, / 21.8 ≈ 0.83, so 1 box.
    cantidad = totalPanelesRegular * (1.22M * 2.44M) * 0.678M / 21.8M;
    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Cumpuesto Estándar Plus para juntas de 21.8 Kg'";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Cajas";
        newProdList.Add(newProd);
    }

    #endregion

    #region Aplanado base de placa EPS

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // The per-square-metre rate depends on the system and on TipPanCF "RH": EIFS uses 4 or 4.5,
    // and other systems use 2.5 or 3.
    if (SistFach == "EIFS")
    {
        if (TipPanCF == "RH")
        {
            cantidadAdic = 4M;
        }
        else
        {
            cantidadAdic = 4.5M;
        }
    }
    else if (TipPanCF != "RH")
    {
        cantidadAdic = 3M;
    }
    else
    {
        cantidadAdic = 2.5M;
    }
    // Rate times covered panel area, over 22.7 per bag. Example: 9 exterior panels, not EIFS,
    // TipPanCF not "RH" give 26.79 × 3 / 22.7 ≈ 3.54, so 4 bags.
    cantidad = (totalPanelesExterior + (totalPanelesGlass + totalPanelesPermabase)) * (1.22M * 2.44M) * cantidadAdic / 22.7M;

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Base Coat Protekto Plus";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "Bultos";
        newProdList.Add(newProd);
    }

    #endregion

    #region Aislamiento de Fibra de vidrio R-8

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // Quantity is the gross area rounded up, with openings not subtracted, so 30.2 m² gives 31.
    // R-8 on Muro Cortina excludes the 920 and 410 frame codes, and on Muro Tapón excludes the
    // 920, 410 and 1524 post codes. The insulation tests are not mutually exclusive: an unlisted
    // code can match R-8 and R-11 (and R-19 on Muro Tapón), each adding the full area.
    if (TipBasCF != "920PM26" && TipBasCF != "920PF20" && AisCF == "FV" && CuantificarCF == "SI" && TipoEstFach == "Muro Cortina" && TipBasCF != "410PM26")
    {
        cantidad = m2_area;
    }
    else if (TipoPostFach != "920PV18" && TipoPostFach != "920PF20" && AisCF == "FV" && CuantificarCF == "SI" && TipoEstFach == "Muro Tapón" && TipoPostFach != "410PF20" && TipoPostFach != "1524PV18" && TipoPostFach != "1524PV20" && TipoPostFach != "1524PV14" && TipoPostFach != "1524PF20")
    {
        cantidad = m2_area;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Aislamiento de Fibra de vidrio R-8";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "m2";
        newProdList.Add(newProd);
    }
    #endregion

    #region Aislamiento de Fibra de vidrio R-11

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // R-11 follows the same pattern, excluding the 635 codes instead of the 920 codes.
    if (TipBasCF != "635PM26" && TipBasCF != "635PF20" && AisCF == "FV" && CuantificarCF == "SI" && TipoEstFach == "Muro Cortina" && TipBasCF != "410PM26")
    {
        cantidad = m2_area;
    }
    else if (TipoPostFach != "635PV18" && TipoPostFach != "635PF20" && AisCF == "FV" && CuantificarCF == "SI" && TipoEstFach == "Muro Tapón" && TipoPostFach != "410PF20" && TipoPostFach != "1524PV18" && TipoPostFach != "1524PV20" && TipoPostFach != "1524PV14" && TipoPostFach != "1524PF20")
    {
        cantidad = m2_area;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Aislamiento de Fibra de vidrio R-11";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "m2";
        newProdList.Add(newProd);
    }

    #endregion

    #region Aislamiento de Fibra de vidrio R-19

    cantidad = 0;
    cantidadAdic = 0;
    w6REG = 0;
    // R-19 is only for Muro Tapón and excludes the 635, 410 and 920 post codes. That leaves the
    // 1524 codes and any unlisted code.
    if (TipoPostFach != "635PV18" && TipoPostFach != "635PF20" && AisCF == "FV" && CuantificarCF == "SI" && TipoEstFach == "Muro Tapón" && TipoPostFach != "410PF20" && TipoPostFach != "920PV18" && TipoPostFach != "920PF20")
    {
        cantidad = m2_area;
    }
    else
    {
        cantidad = 0;
    }

    w6REG = System.Convert.ToInt32(Math.Ceiling(cantidad));
    if (w6REG > 0)
    {
        newProd = new PRProduct();
        newProd.Name = "Aislamiento de Fibra de vidrio R-19";
        newProd.Quantity = System.Convert.ToDecimal(w6REG);
        newProd.MaterialType = (int)MaterialTypes.CF;
        newProd.Unit = "m2";
        newProdList.Add(newProd);
    }
    #endregion

    // The list holds products in region order, and zero-count products never appear.
    return newProdList;
}


}

}
