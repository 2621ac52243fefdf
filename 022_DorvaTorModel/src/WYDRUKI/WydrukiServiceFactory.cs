/*
 * Builds a WydrukiService from the AdminPrefs print settings, using the application's Wydruki
 * folder from Serializacja as its temporary directory.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.WYDRUKI
{
    public class WydrukiServiceFactory
    {
        public static WydrukiService GetDlaPP2(AdminPrefs admin)
        {
            return new WydrukiService(admin.ProgramDoWydruku, admin.SposobZapisuKopiiEtykiety, admin.SciezkaZapisuKopiiEtykiety, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki));
        }
    }
}
