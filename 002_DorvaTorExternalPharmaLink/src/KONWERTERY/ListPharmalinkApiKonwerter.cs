/*
 * Converts a ListPharmalink shipment into the ListApi object that is serialized as the JSON note.
 * Utworz fills the sender, recipient and payer through UzupelnijAdres. It copies the shipment
 * fields into wynik.list_przewozowy and then passes each parcel to DodajPaczke, which turns
 * parcels into per-kind, per-category counters. The code writes into objects that ListApi already
 * holds, so ListApi must create its parties and list_przewozowy itself.
 */
using System;
using System.Globalization;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK.PARAMETRY;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.External.PharmaLink.KONWERTERY
{
    /// <summary>
    /// Builds the JSON note sent by pCreateCL from a shipment.
    /// </summary>
    internal static class ListPharmalinkApiKonwerter
    {
        public static ListApi Utworz(ListPharmalink list)
        {
            ListApi wynik = new ListApi();
            UzupelnijAdres(wynik.nadawca, list.Nadawca);
            UzupelnijAdres(wynik.odbiorca, list.Odbiorca);
            UzupelnijAdres(wynik.platnik, list.Platnik);

            ParametryListuApi p = wynik.list_przewozowy;
            p.numer = list.NumerListuKlienta;
            p.wlnk = (int)list.Wlnk;
            // BrakOkreslenia is sent as null rather than as a described value.
            p.typ = list.Typ == TypPrzesylkiPharmalink.BrakOkreslenia ? null : list.Typ.GetOpisAlboWartosc();
            p.temperatura_przewozu = (int)list.TemperaturaPrzewozu;
            // DateTime.MinValue means no date and becomes null. Otherwise the date is sent as
            // yyyy-MM-dd using the invariant culture.
            p.data_nadania = list.DataNadania == DateTime.MinValue ? null : list.DataNadania.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            p.godz_dost = list.GodzinaDostawy;
            p.towar = list.Towar;
            p.uwagi = list.Uwagi;
            p.uwagi_dostawa = list.UwagiDostawa;
            p.uwaga_na_etykiecie_paczki = list.UwagiNaEtykiecie;
            p.dokumenty = list.Dokumenty;
            p.mpk = list.MPK;
            p.rejestrator = list.IdRejestratoraTemperatury;
            p.pojemniki = list.Pojemniki;
            // A zero or negative amount means no cash on delivery and is sent as null. For
            // example, 12.5 becomes "12.50".
            p.kwota_pobr = list.KwotaPobrania > 0 ? Kwota(list.KwotaPobrania) : null;
            p.ubezpieczenie = list.CzyUbezpieczenie ? 1 : 0;
            p.wartosc = list.DeklarowanaWartosc > 0 ? Kwota(list.DeklarowanaWartosc) : null;
            p.zwrot_dok = list.ZwrotDokumentow ? 1 : 0;
            // The document count is sent only when document return is on; otherwise it is 0
            // regardless of the stored count.
            p.ilosc_dok = list.ZwrotDokumentow ? list.IloscDokumentowDoZwrotu : 0;
            p.pre_email = list.PreawizacjaEmail;
            p.pre_sms = list.PreawizacjaTelefon;
            p.godz_dost_email = list.GodzinyDostawyEmail;
            p.email_status = list.EmaillStatus;
            p.email_potw_wpl = list.EmailPotwierdzeniaWplaty;
            p.palzw = list.PaletDoZwrotu;
            p.paleu = list.PaletEuroDoZwrotu;
            p.pin_potwierdzenie = list.PotwierdzeniePinem ? 1 : 0;
            // The PIN phone and e-mail are sent only with PIN confirmation; otherwise they are
            // null.
            p.pin_telefon = list.PotwierdzeniePinem ? list.TelefonDoPrzeslaniaPin : null;
            p.pin_mail = list.PotwierdzeniePinem ? list.EmailDoPrzeslaniaPin : null;
            // The total weight is the sum of the parcel weights. With no parcels it is "0.00".
            p.waga = Kwota(list.Paczki.Sum(x => x.Waga));

            // Each parcel adds exactly one to one counter, so the counters add up to the number of
            // parcels.
            foreach (PaczkaPharmalink paczka in list.Paczki)
            {
                DodajPaczke(p, paczka);
            }

            return wynik;
        }

        private static void UzupelnijAdres(AdresApi cel, AdresPharmalink adres)
        {
            cel.id = adres.Id;
            cel.kod_obcy = adres.KodObcy;
            cel.nazwa = adres.Nazwa;
            cel.skrot_nazwy = adres.NazwaSkrocona;
            cel.telefon = adres.Telefon;
            cel.nip = adres.NIP;
            cel.kraj = adres.Kraj;
            cel.kod_pocztowy = adres.KodPocztowy;
            cel.miejscowosc = adres.Miasto;
            cel.ulica = adres.Ulica;
        }

        /// <summary>
        /// Counts the parcel in its kind and weight category: documents go with cartons of
        /// category 0, half pallets with pallets of category 0.
        /// </summary>
        private static void DodajPaczke(ParametryListuApi p, PaczkaPharmalink paczka)
        {
            int kategoria = (int)paczka.Kategoria;

            switch (paczka.Typ)
            {
                case TypPaczkiPharmalink.Dokument:
                case TypPaczkiPharmalink.Karton:
                    if (kategoria == 0) p.ki_0++;
                    else if (kategoria == 1) p.ki_1++;
                    else if (kategoria == 2) p.ki_2++;
                    else if (kategoria == 3) p.ki_3++;
                    else p.ki_4++;
                    break;
                case TypPaczkiPharmalink.Lodowka:
                    // There is no fridge counter for category 0, so 0, 1 and any negative category
                    // go to li_1.
                    if (kategoria <= 1) p.li_1++;
                    else if (kategoria == 2) p.li_2++;
                    else if (kategoria == 3) p.li_3++;
                    else p.li_4++;
                    break;
                case TypPaczkiPharmalink.Polpaleta:
                case TypPaczkiPharmalink.Paleta:
                    if (kategoria == 0) p.pi_0++;
                    else if (kategoria == 1) p.pi_1++;
                    else if (kategoria == 2) p.pi_2++;
                    else if (kategoria == 3) p.pi_3++;
                    else p.pi_4++;
                    break;
                default:
                    // An unlisted parcel type aborts the whole conversion.
                    throw new Exception($"Nieobsługiwany typ paczki Pharmalink: {paczka.Typ}");
            }
        }

        private static string Kwota(decimal wartosc)
        {
            // Formats with two decimals and a dot separator, rounding the rest. For example, 3.456
            // becomes "3.46".
            return wartosc.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
