/*
 * Two ways of choosing a scenario; Automatyczny is 0 and is therefore the default value.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajWyznaczaniaScenariusza
    {
        Automatyczny = 0,
        Staly = 1
    }
}
