/*
 * Adds one shipment to an Allegro order form over REST: it builds a service for the account, reads
 * the checkout form, copies the Id of each line item into the shipment, then posts it. Both calls
 * share one service, so a token renewed during the read is reused for the post.
 */
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Linq;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Metoda dodajaca przesylki do PrzesyłkiZbiorowe
    /// </summary>
    public class ApiDodajPrzesylkiDoTransakcjiRest
        : IApiDodajPrzesylkiDoTransakcjiRest
    {
        private IHisotoriaAllegroZapiszToken _historia;

        public ApiDodajPrzesylkiDoTransakcjiRest(IHisotoriaAllegroZapiszToken historia)
        {
            _historia = historia;
        }

        public InfoODodanejPrzesylceAllegroRest DodajPrzesylkiDoTransakcji(string idFormularza, InfoOPrzesylceAllegroRest przesylka, KontoAllegro konto)
        {
            AllegroWebApiService service = new AllegroWebApiService(konto, _historia);
            var dataSheetEntries = service.pobierzZamowienieRest(idFormularza);
            // Replaces any identifiers the caller set and changes the passed object; a form with
            // no items gives an empty list.
            przesylka.IdentyfikatoryZamowien = dataSheetEntries.Pozycje.Select(x => x.Id).ToList();
            return service.DodajPrzesylkiDoTransakcjiRest(idFormularza, przesylka);
        }
    }
}
