/*
 * Builds a MapowanieRodzajuOpakowaniaService from two sources: the current profile's
 * RodzajOpakowaniaNaTypPaczki setting and the RodzajeOpakowan dictionary values. Each call queries
 * both sources and returns a new service.
 */
using System.Linq;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    public static class MapowanieRodzajuOpakowaniaFactory
    {
        public static MapowanieRodzajuOpakowaniaService Get(IBazaUstawien bazaUstawien, IHistoriaSlownikiOdczyt slowniki)
        {
            var mapowania = bazaUstawien.PobierzUstawienieAktualnegoProfilu<MapowanieRodzajuPaczkiUstawienia>(RodzajUstawienia.RodzajOpakowaniaNaTypPaczki);
            // GetNazwa reduces each dictionary value to the name record that the service looks up
            // by Nazwa and ID.
            var rodzajeOpakowania = slowniki.PobierzWartosciSlownikowe(SlownikDefionowany.RodzajeOpakowan).Select(x => x.GetNazwa()).ToList();

            return new MapowanieRodzajuOpakowaniaService(mapowania, rodzajeOpakowania);
        }
    }
}
