/*
 * Scheduler run state; Wylaczony is member 0 and thus the default.
 */
namespace DorvaTor.ModelSTD.STATUSY.ENUMS
{
    public enum StanSchedulera
    {
        Wylaczony,
        Pracuje,
        Zatrzymywanie
    };
}
