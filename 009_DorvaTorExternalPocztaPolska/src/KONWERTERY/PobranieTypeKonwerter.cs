/*
 * Builds the service's cash-on-delivery data from the model. It returns null when there is nothing
 * to collect, and otherwise normalises the account number and converts the collection method.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class PobranieTypeKonwerter
    {

        public static pobranieType Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType pobranie)
        {
            // A null input or an amount of zero or below means no cash on delivery. Because of
            // this early return, kwotaPobraniaSpecified below is always true.
            if (pobranie == null || pobranie.kwotaPobrania <= 0)
                return null;

            // All spaces are removed from the account number, so "12 34 56" becomes "123456", and
            // a null number becomes an empty string.
            string nrb = pobranie.nrb?.Replace(" ", "") ?? string.Empty;

            return new pobranieType
            {
                kwotaPobrania = pobranie.kwotaPobrania,
                kwotaPobraniaSpecified = pobranie.kwotaPobrania > 0,
                nrb = nrb,
                sposobPobrania = SposobPobraniaTypeKonwerter.Konwertuj(pobranie.sposobPobrania),
                sposobPobraniaSpecified = true,
                tytulem = pobranie.tytulem,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce,
                sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified = pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce
            };
        }

    }
}
