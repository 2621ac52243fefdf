/*
 * Builds a domestic registered letter from a record of the other source, and holds the address
 * mapping that both post converters share. The letter always gets size A and has its three
 * handling flags set to false. Only category, weight, description and address depend on the input.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.View.INNE_ZRODLO.DO_POCZTY
{
    public static class InneZrodloDoPocztaPolecony
    {
        public static PrzesylkaPoleconaKrajowaType Konwertuj(RekordInnegoZrodla dokument, bool czyPriorytetowa)
        {
            PrzesylkaPoleconaKrajowaType list = new PrzesylkaPoleconaKrajowaType();
            list.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            list.dlaOciemnialych = false;
            list.egzemplarzBiblioteczny = false;
            list.gabaryt = GabarytType.GABARYT_A;
            // czyPriorytetowa true selects PRIORYTETOWA and false selects EKONOMICZNA.
            list.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            // Same weight rule as the business parcel: 0.5 gives masa 500 with masaSpecified true.
            list.masaSpecified = dokument.Waga> 0;
            list.masa = (int)(dokument.Waga * 1000);
            list.posteRestante = false;
            list.opis = GetOpis(dokument);
            return list;
        }

        private static string GetOpis(RekordInnegoZrodla dokument)
        {
            return dokument.OpisZawartosci;
        }
    }

    public static class KonwerteryPocztyCommon
    {
        public static AdresPoczty GetAdres(RekordInnegoZrodla dokument)
        {
            // The recipient surname goes to the contact person and the company to Nazwa; Mobile
            // and Nazwa2 are always empty strings, whatever the record holds.
            return new AdresPoczty
            {
                Email = dokument.EmailOdbiorcy,
                Kraj = dokument.KodKrajuOdbiorcy,
                Telefon = dokument.TelefonOdbiorcy,
                NumerDomu = dokument.NumerDomuOdbiorcy,
                NumerLokalu = dokument.NumerLokaluOdbiorcy,
                NIP = dokument.NipOdbiorcy,
                Mobile = string.Empty,
                OsobaKontaktowa = dokument.NazwiskoOdbiorcy,
                Nazwa = dokument.FirmaOdbiorcy,
                Nazwa2 = string.Empty,
                KodPocztowy = dokument.KodPocztowyOdbiorcy,
                Miejscowosc = dokument.MiejscowoscOdbiorcy,
                Ulica = dokument.UlicaOdbiorcy
            };
        }
    }
}
