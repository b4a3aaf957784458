/*
 * Categorizes materials; only PanelYeso is given a value, so the rest run 2 through 10.
 */
namespace GalreLia.Shared
{
    public enum MaterialType
    {
        PanelYeso = 1,
        Estructura,
        Tornillos,
        CompuestoCinta,
        AlambreGalvanizado,
        Aislamiento,
        Suspension,
        AnclajeColganteo,
        Plafon,
        CF
    }
}
