/*
 * Converts a Subiekt GT document into a Czech Logistic shipment list. Konwertuj records the
 * document's source data, import date, account and export method, and builds the recipient from
 * the delivery address through GetOdbiorca. It then reads each field named in the settings from
 * the document with one attribute service, as text, real or integer depending on the field. The
 * cash-on-delivery amount comes directly from the document, and the package type comes directly
 * from the settings.
 */
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// konwerter dla subiektgt do czech logistic
    /// </summary>
    public static class SubiektGtDoCzechLogisticKonwerter
    {
        /// <summary>
        /// konwertuje dokument do dokumentu przewoznika
        /// </summary>
        public static ListCzechLogistic Konwertuj(DokumentSubiektGT dokument, SubiektGtDoCzechLogisticUstawienia ustawienia, KontoCzechLogistic konto, MetodaEksportuEnum metoda)
        {
            var atrybuty = new AtrybutySubiektGtService();
            var list = new ListCzechLogistic();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = metoda;

            list.Odbiorca = GetOdbiorca(dokument);
            list.NumerZbioru = atrybuty.GetTekst(dokument, ustawienia.NumerZbioru);
            list.NumerReferencyjny = atrybuty.GetTekst(dokument, ustawienia.NumerReferencyjny);
            list.NumerZewnetrzny = atrybuty.GetTekst(dokument, ustawienia.NumerZewnetrzny);
            list.DokumentWz = atrybuty.GetTekst(dokument, ustawienia.NumerWZ);
            // The cash-on-delivery amount is read from the document itself rather than through a
            // configured attribute.
            list.KwotaPobrania = dokument.KwotaPobrania;
            list.KwotaUbezpieczenia = atrybuty.GetRzeczywista(dokument, ustawienia.Ubezpieczenie);
            list.LiczbaPaczek = atrybuty.GetCalkowita(dokument, ustawienia.LiczbaPaczek);
            // The package type is a fixed setting, so every list converted with the same settings
            // gets the same type.
            list.TypPaczki = ustawienia.TypPaczki;
            list.Waga = atrybuty.GetRzeczywista(dokument, ustawienia.Waga);
            list.IdPunktuNadania = atrybuty.GetTekst(dokument, ustawienia.IdPunktuNadania);
            list.IdBiuraOdbioru = atrybuty.GetTekst(dokument, ustawienia.IdBiuraOdbioru);
            list.IdPunktuGeis = atrybuty.GetTekst(dokument, ustawienia.IdPunktuGeis);

            return list;
        }

        /// <summary>
        /// zwraca odbiorce
        /// </summary>
        private static OdbiorcaCzechLogistic GetOdbiorca(DokumentSubiektGT dokument)
        {
            var subiektAdres = dokument.AdresDostawy;
            var odbiorca = new OdbiorcaCzechLogistic();
            odbiorca.Telefon = subiektAdres.Telefon;
            odbiorca.Email = subiektAdres.Email;
            odbiorca.Nazwa = subiektAdres.Nazwa;
            odbiorca.KodKraju = subiektAdres.KodKraju;
            // Region is always set to an empty string, whatever the delivery address holds.
            odbiorca.Region = string.Empty;
            odbiorca.KodPocztowy = subiektAdres.KodPocztowy;
            odbiorca.Miasto = subiektAdres.Miasto;
            odbiorca.Ulica = subiektAdres.Ulica;
            
            odbiorca.NumerDomu = subiektAdres.NumerDomu;
            // A flat number is appended to the house number after a space only when it is not
            // blank. For example, "12" and "3" give "12 3", while "12" with a whitespace flat
            // number stays "12".
            if (!string.IsNullOrWhiteSpace(subiektAdres.NumerLokalu))
                odbiorca.NumerDomu += " " + subiektAdres.NumerLokalu;
            return odbiorca;
        }

    }
}
