/*
 * Meets the IApiDodajPrzesylkiDoTransakcji contract for adding shipments by numeric transaction
 * ID. The method builds an AllegroWebApiService for the given account and history, then always
 * throws NotImplementedException with a message pointing to the REST counterpart, so no shipment
 * is sent and przesylki is never read.
 */
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Metoda dodajaca przesylki do PrzesyłkiZbiorowe
    /// </summary>
    public class ApiDodajPrzesylkiDoTransakcji
        : IApiDodajPrzesylkiDoTransakcji
    {
        private IHisotoriaAllegroZapiszToken _historia;

        public ApiDodajPrzesylkiDoTransakcji(IHisotoriaAllegroZapiszToken historia)
        {
            _historia = historia;
        }

        public WynikDodaniaPrzesylekDoTransakcji DodajPrzesylkiDoTransakcji(long idTransakcji, List<InfoOPrzesylceAllegro> przesylki, KontoAllegro konto)
        {
            AllegroWebApiService service = new AllegroWebApiService(konto, _historia);
            throw new System.NotImplementedException("Dostęp do WebAPI Allegro został wyłączony. Sprawdź czy jest dostępny odpowiednik w api REST Allegro");
        }
    }
}
