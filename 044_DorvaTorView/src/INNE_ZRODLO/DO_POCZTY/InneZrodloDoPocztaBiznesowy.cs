/*
 * Builds a business-parcel shipment from a record of the other source. Konwertuj fills the address
 * through KonwerteryPocztyCommon.GetAdres and fixes the size at XL. It hands cash-on-delivery,
 * insurance, value and description to the private helpers, and each helper reads the same record.
 * Cash-on-delivery and insurance come back as null when the record does not ask for them.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.View.INNE_ZRODLO.DO_POCZTY
{
    public static class InneZrodloDoPocztaBiznesowy
    {
        public static PrzesylkaBiznesowaType Konwertuj(RekordInnegoZrodla dokument)
        {
            PrzesylkaBiznesowaType list = new PrzesylkaBiznesowaType();
            list.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            list.gabaryt = GabarytBiznesowaType.XL;
            // Weight is scaled by 1000 and truncated, so 1.2345 becomes 1234; a zero or negative
            // weight still sets masa, but masaSpecified stays false.
            list.masaSpecified = dokument.Waga > 0;
            list.masa = (int)(dokument.Waga * 1000);
            list.ostroznie = false;
            list.pobranie = GetPobranie(dokument);
            list.ubezpieczenie = GetUbezpieczenie(dokument);
            list.wartosc = GetWartosc(dokument);
            list.opis = GetOpis(dokument);
            return list;
        }

        private static string GetOpis(RekordInnegoZrodla dokument)
        {
            return dokument.OpisZawartosci;
        }

        private static int GetWartosc(RekordInnegoZrodla dokument)
        {
            // Value is scaled by 100 and truncated: 12.345 becomes 1234.
            return (int) (dokument.Wartosc * 100);
        }

        private static UbezpieczenieType GetUbezpieczenie(RekordInnegoZrodla dokument)
        {
            UbezpieczenieType ubezpieczenie = new UbezpieczenieType();
            // An amount of zero or below yields null instead of an insurance object; a positive
            // amount is copied without scaling.
            if (dokument.KwotaUbezpieczenia>0)
            { 
                ubezpieczenie.kwota = dokument.KwotaUbezpieczenia;
                ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
            }
            else
            {
                ubezpieczenie = null;
            }
            return ubezpieczenie;
        }

        private static PobranieType GetPobranie(RekordInnegoZrodla dokument)
        {
            PobranieType pobranie = new PobranieType();
            if (dokument.CzyPobraniowy)
            { 
                // Scaled by 100 with the decimal truncated, so 19.999 gives 1999; the record
                // number becomes the payment title.
                pobranie.kwotaPobrania = (int) (dokument.KwotaPobrania*100m);
                pobranie.nrb = string.Empty;
                pobranie.sposobPobrania = SposobPobraniaType.PRZEKAZ;
                pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = false;
                pobranie.tytulem = dokument.Numer;
            }
            else
            {
                pobranie = null;
            }
            return pobranie;
        }
    }
}
