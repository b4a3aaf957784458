/*
 * Enumerates the construction kinds a calculation can target, numbered from one.
 */
namespace GalreLia.Shared
{
    public enum ConstructionType
    {
        MuroInt = 1,
        PlafonCorrido = 2,
        PlafonReticular = 3,
        MuroFachada = 4,
        ADPanel = 5
    }
}
