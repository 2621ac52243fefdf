/*
 * Implements IPocztaZEtykietatora over EnApiService. Each call creates a new service for the given
 * account, either to prepare a shipment in a buffer or to fetch labels by shipment guid.
 */
using DorvaTor.External.PocztaPolska;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System.Collections.Generic;


namespace DorvaTor.Model.Etykietator.EKSPORTERY
{
    public class DoENadawcyBezView : IPocztaZEtykietatora
    {        
        public StanPrzygotowaniaListu PrzygotujList(ref PrzesylkaType list, int bufor, KontoPocztyPolskiej konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Any collected conversion error stops preparation without contacting the service, and
            // those errors are returned as the state.
            if (bledyPrzetwarzania.Any())
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            var api = new EnApiService(konto);

            return api.PrzygotujList(list, bufor);
        }

        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBufora(List<string> list, int bufor, bool idBuforaUstawione, KontoPocztyPolskiej konto)
        {
            var api = new EnApiService(konto);

            return api.PobierzEtykietyZBufora(list);
        }
    }
}
