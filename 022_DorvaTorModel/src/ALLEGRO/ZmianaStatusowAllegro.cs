/*
 * Applies one order status to a batch of order-form identifiers for a single account. It calls
 * ModulAllegroRest.ZmienStatusZamowienia once per identifier, always with StatusWysylkiEnum.Brak
 * and the injected API, and counts the calls that return true. A false result is skipped, not
 * retried, and an empty list returns zero.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO
{
    public class ZmianaStatusowAllegro
    {
        private KontoAllegro _konto;
        private DorvaTor.Model.ALLEGRO.INTERFEJSY.IApiZmienStatusZamowienia _api;
        public ZmianaStatusowAllegro(KontoAllegro konto, DorvaTor.Model.ALLEGRO.INTERFEJSY.IApiZmienStatusZamowienia api)
        {
            _konto = konto;
            _api = api;
        }

        public int Uruchom(List<string> idFormularzy, StatusZamowieniaEnum status)
        {
            var ileUstawionych = 0;
            foreach (var idFormularz in idFormularzy)
            {
                if (DorvaTor.Model.ALLEGRO.OPERACJE.ModulAllegroRest.ZmienStatusZamowienia(idFormularz, _konto, status,StatusWysylkiEnum.Brak,_api))
                {
                    ileUstawionych++;
                }
            }

            return ileUstawionych;
        }
    }
}
