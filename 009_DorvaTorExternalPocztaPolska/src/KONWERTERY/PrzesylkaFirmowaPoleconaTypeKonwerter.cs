/*
 * Converts a model registered company letter into the generated przesylkaFirmowaPoleconaType,
 * passing addresses, EPO, category and size to their own converters. Boolean options are sent only
 * when true, and the size always gets a value. A blank delivery method in the relatedToAllegro
 * block is guessed from the letter's Metoda and channel.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter przesyłkisamowej polecowejswadzie
    /// </summary>
    class PrzesylkaFirmowaPoleconaTypeKonwerter
    {
        /// <summary>
        /// KOnwertuj przesyłkaowa zadrua polec
        /// </summary>
        /// <param name="przesylka">Przesyłkarejestrowana</param>
        /// <returns>Przesyłkaowa pdlecapolska</returns>
        public static przesylkaFirmowaPoleconaType Konwertuj(PrzesylkaFirmowaPoleconaType przesylka)
        {
            if (przesylka == null)
            {
                return null;
            }

            var przesylka_result = new przesylkaFirmowaPoleconaType();
            przesylka_result.adres = AdresTypeKonwerter.Konwetuj( przesylka.adres );
            przesylka_result.nadawca = AdresTypeKonwerter.Konwetuj( przesylka.nadawca);
            przesylka_result.epo = EpoTypeKonwerter.Konwertuj(przesylka.epo );
            przesylka_result.opis = przesylka.opis;
            przesylka_result.kategoria = KategoriaTypeKonwerter.Konwertuj( przesylka.kategoria);
            // Category is always flagged, so the converted kategoria is always sent.
            przesylka_result.kategoriaSpecified = true;
            przesylka_result.guid = przesylka.guid;
            przesylka_result.masaSpecified = przesylka.masaSpecified;
            przesylka_result.masa = przesylka.masa;
            przesylka_result.rodzaj = przesylka.rodzaj;
            przesylka_result.opakowanieGuid = przesylka.opakowanieGuid;
            przesylka_result.pakietGuid = przesylka.pakietGuid;
            // For posteRestante, miejscowa and obszarMiasto the flag mirrors the value, so false
            // is omitted rather than sent as false.
            przesylka_result.posteRestante = przesylka.posteRestante;
            przesylka_result.posteRestanteSpecified = przesylka.posteRestante;
            // Special rules are never flagged, so nothing is sent for them.
            przesylka_result.zasadySpecjalneSpecified = false;
            przesylka_result.iloscPotwierdzenOdbioru = przesylka.iloscPotwierdzenOdbioru;
            // The count is flagged only when positive: 1 confirmation is sent, and 0 is omitted.
            przesylka_result.iloscPotwierdzenOdbioruSpecified = przesylka.iloscPotwierdzenOdbioru>0;
            przesylka_result.miejscowa = przesylka.miejscowa;
            przesylka_result.miejscowaSpecified = przesylka.miejscowa;
            przesylka_result.numerNadania = przesylka.numerNadania;
            przesylka_result.obszarMiasto = przesylka.obszarMiasto;
            przesylka_result.obszarMiastoSpecified = przesylka.obszarMiasto;
            przesylka_result.sygnatura = przesylka.sygnatura;
            przesylka_result.terminSprawy = przesylka.terminSprawy;

            // Brak is never passed to GabarytTypeKonwerter; it takes the fixed fallback in the
            // else branch instead.
            if(przesylka.gabaryt != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType.Brak)
            {
                przesylka_result.gabaryt = GabarytTypeKonwerter.Konwertuj(przesylka.gabaryt);
            }
            else
            {
                // valrelio niema gabarytu to wstawisz wartosc gabaryt = A
                przesylka_result.gabaryt = gabarytType.GABARYT_A;
            }

            przesylka_result.relatedToAllegro = RelatedToAllegroKonwerter.Konwertuj(przesylka.relatedToAllegro);

            // A guess is made only when the converted relatedToAllegro block exists and its
            // delivery method is blank.
            if (przesylka_result.relatedToAllegro != null)
            {
                if (string.IsNullOrWhiteSpace(przesylka_result.relatedToAllegro?.deliveryMethod))
                {
                    // No cash-on-delivery data is passed here, so the guess rests only on Metoda
                    // and the source channel.
                    przesylka_result.relatedToAllegro.deliveryMethod = ZgadywaczDeliveryMethos.Zgadnij(
                        przesylka.Metoda, pobranie: null, przesylka.relatedToAllegro.channel);
                }
            }

            return przesylka_result;
        }
    }
}
