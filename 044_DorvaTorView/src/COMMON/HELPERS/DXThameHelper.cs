/*
 * Switches the DevExpress application theme from a RodzajSkorki value, then stores the chosen
 * theme name and applies it to the running application.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.View.COMMON.HELPERS
{
    public static class DXThameHelper
    {
        public static void UstawSkorke(RodzajSkorki rodzaj)
        {
            // Ciemna and Jasna reuse the Metropolis dark and light themes. A value with no case
            // leaves ApplicationThemeName as it was, and the save and update calls below still run
            // with that unchanged name.
            switch (rodzaj)
            {
                case RodzajSkorki.MetropolisDark:
                case RodzajSkorki.Ciemna:
                    ApplicationThemeHelper.ApplicationThemeName = "MetropolisDark";
                    break;
                case RodzajSkorki.MetropolisLight:
                case RodzajSkorki.Jasna:
                    ApplicationThemeHelper.ApplicationThemeName = "MetropolisLight";
                    break;
                case RodzajSkorki.Office2013:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2013";
                    break;
                case RodzajSkorki.Office2019Black:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2019Black";
                    break;
                case RodzajSkorki.Office2019White:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2019White";
                    break;
                case RodzajSkorki.Office2013LightGray:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2013LightGray";
                    break;
                case RodzajSkorki.Office2019HighContrast:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2019HighContrast";
                    break;
                case RodzajSkorki.VS2019Dark:
                    ApplicationThemeHelper.ApplicationThemeName = "VS2019Dark";
                    break;
                case RodzajSkorki.VS2010:
                    ApplicationThemeHelper.ApplicationThemeName = "VS2010";
                    break;
                case RodzajSkorki.Office2019Colorful:
                    ApplicationThemeHelper.ApplicationThemeName = "Office2019Colorful";
                    break;
            }

            // The current name is saved to the application settings and then applied.
            ApplicationThemeHelper.SaveApplicationThemeName();
            ApplicationThemeHelper.UpdateApplicationThemeName();
        }
    }
}
