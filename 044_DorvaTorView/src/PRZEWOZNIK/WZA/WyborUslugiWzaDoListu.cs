/*
 * Turns an attribute value into the WZA delivery service to use for a shipment. The mappings yield
 * candidate services, and AllegroHelpers keeps only those available on the account.
 * WyborUslugiWzaPrzezUzytkownika is consulted only when more than one service remains.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    public class WyborUslugiWzaDoListu
    {
        private readonly IWindowService _windowService;

        
        public WyborUslugiWzaDoListu(IWindowService windowService)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
        }


        public ReferencjaUslugiDostawyWza Wybierz(string wartoscAtrybutu, bool czyDokumentZaPobraniem, List<TekstNaReferencjeSposobuDostawyWza> mapowania, List<UslugaDostawyWza> uslugiNaKoncie, string nazwaKonta)
        {
            // Candidates come from the attribute-to-service mappings, chosen using the attribute
            // value and the cash-on-delivery flag.
            var uslugaWza = new WyborUslugiWza(mapowania).Wybierz(wartoscAtrybutu, czyDokumentZaPobraniem);
            var dostepneUslugi = AllegroHelpers.FiltrujDostepneUslugiKonta(uslugaWza, uslugiNaKoncie);

            // Null and empty results are handled the same way. The message reports how many mapped
            // services were found and names the account, so a count above zero shows the mapping
            // exists but none of its services is on the account.
            if (dostepneUslugi == null || dostepneUslugi.Any() == false)
            {
                throw new KomunikatException($"Znaleziono {uslugaWza.Count} usług WZA zmapowanych na wartość {wartoscAtrybutu}, ale żadna z tych usług nie jest dostępna na koncie dostępowym WZA: {nazwaKonta}");
            }

            var wybranaUsluga = dostepneUslugi.First();

            // With exactly one available service, the first element is returned without asking. A
            // null result from the picker means the user cancelled, and it is turned into a
            // KomunikatException.
            if (dostepneUslugi.Count > 1)
            {
                var wybor = new WyborUslugiWzaPrzezUzytkownika(_windowService);

                var usluga = wybor.Wybierz(dostepneUslugi);

                if (usluga == null)
                {
                    throw new KomunikatException("Anulowane przez Użytkownika");
                }

                wybranaUsluga = usluga;
            }

            return wybranaUsluga;
        }
    }
}
