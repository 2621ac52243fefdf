/*
 * Skin choices numbered 0 to 11 in sequence; Ciemna at 0 is the value an unset field holds.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum RodzajSkorki
    {
        Ciemna = 0,
        Jasna = 1,
        Office2013 = 2,
        MetropolisDark = 3,
        MetropolisLight = 4,
        Office2019Black = 5,
        Office2019White = 6,
        Office2013LightGray = 7,
        Office2019HighContrast = 8,
        VS2019Dark = 9,
        VS2010 = 10,
        Office2019Colorful=11
    }
}
