/*
 * Builds one DokumentSubiektGT from one DataRow of a document query. It copies document (DOK_*),
 * counterparty (KOH_*), payment, warehouse, status and optional delivery-address columns, and maps
 * DBNull to defaults such as 0, -1, decimal.Zero or DateTime.MinValue. KonwertujDokument is the
 * entry point: it fills the object column by column, hands the custom fields to GetPolaWlasne and
 * turns the numeric status codes into labels through the two private lookups. The extended-status
 * label needs TypDokumentu, so that value must be derived from Typ and PodTyp before that lookup
 * runs.
 */
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    /// <summary>
    /// Holds no state; each call depends only on its arguments.
    /// </summary>
    static class DataRowDoDokumentSubiektGt
    {
        /// <summary>
        /// Every column named below must exist in the row's table, because DataRow's string indexer
        /// throws ArgumentException for an unknown column. DOK_DATA_UTWORZENIA is the only column
        /// read conditionally, when czyIstniejeDataUtworzenia is true. formatDaty is matched
        /// against the string form of the date columns, so for DateTime columns it must match how
        /// ToString formats them in the current culture.
        /// </summary>
        public static DokumentSubiektGT KonwertujDokument(DataRow row, bool czyIstniejeDataUtworzenia, string formatDaty)
        {
            var Lista = new DokumentSubiektGT();
            Lista.ID = Convert.ToInt32(row["DOK_ID"]);
            // There is no DBNull check here: a null issue date becomes an empty string, ParseExact
            // throws FormatException, and the exception reaches the caller.
            Lista.DataWystawienia = DateTime.ParseExact(row["DOK_DATA_WYST"].ToString(), formatDaty, CultureInfo.CurrentCulture);

            // The flag is tested first so the creation-date column is never read when the query
            // lacks it. Both a missing column and a null value yield DateTime.MinValue, so the
            // result does not tell them apart.
            Lista.DataWprowadzenia = (czyIstniejeDataUtworzenia && (row["DOK_DATA_UTWORZENIA"] != System.DBNull.Value)) ? DateTime.ParseExact(row["DOK_DATA_UTWORZENIA"].ToString(), formatDaty, CultureInfo.CurrentCulture): DateTime.MinValue;

            // The null test alone would not catch database nulls, because the indexer returns
            // DBNull; DBNull.ToString() is empty, so IsNullOrWhiteSpace filters it. On empty input
            // OdroczeniePlatnosci keeps its initial value, and text that is not a whole number,
            // such as "7.5", makes int.Parse throw.
            if (row["DOK_ODROCZENIE_PLATNOSCI"] != null && !string.IsNullOrWhiteSpace(row["DOK_ODROCZENIE_PLATNOSCI"].ToString()))
            {
                Lista.OdroczeniePlatnosci = int.Parse(row["DOK_ODROCZENIE_PLATNOSCI"].ToString());
            }
            // Here and for the other optional ids below, 0 stands for "no id", so a stored 0 and a
            // null end up the same.
            Lista.IdAdresuDostawy = ((row["DOK_ADR_DOSTAWY_ID"] == System.DBNull.Value) ? 0 : Convert.ToInt32(row["DOK_ADR_DOSTAWY_ID"]));
            Lista.Nazwa = StringUtilsStd.KonwertujNaJednoliniowy(row["DOK_NAZWA"].ToString());
            Lista.NazwaPelna = StringUtilsStd.KonwertujNaJednoliniowy(row["DOK_NAZWA_PELNA"].ToString());
            Lista.NIPOdbiorcy = row["KOH_NIP"].ToString();
            Lista.EmailOdbiorcy = row["KOH_EMAIL"].ToString();
            // Trim runs only on a non-empty address; a null email already arrives as the empty
            // string from DBNull.ToString().
            if (!string.IsNullOrEmpty(Lista.EmailOdbiorcy))
            {
                Lista.EmailOdbiorcy = Lista.EmailOdbiorcy.Trim();
            }
            // Convert.ToBoolean on a string accepts only "True" or "False" (any case, surrounding
            // spaces ignored). A bit column prints as one of these, while text such as "1" would
            // throw FormatException.
            Lista.CzyOdbiorcaMaAdresKorespondencyjny = (row["KOH_ADRES_KORESP"] != System.DBNull.Value && Convert.ToBoolean(row["KOH_ADRES_KORESP"].ToString()));
            Lista.CzyOdbiorcaMaAdresDostawy = (row["KOH_ADRES_DOSTAWY"] != System.DBNull.Value && Convert.ToBoolean(row["KOH_ADRES_DOSTAWY"].ToString()));
            Lista.IdRodzajuOdbiorcy = row["KOH_ID_RODZAJ"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["KOH_ID_RODZAJ"]);
            Lista.SymbolOdbiorcy = row["KOH_SYMBOL"].ToString();
            Lista.CzyOsobaFizyczna = (row["KOH_CZY_OSOBA"] != System.DBNull.Value && Convert.ToBoolean(row["KOH_CZY_OSOBA"].ToString()));
            Lista.REGONOdbiorcy = row["KOH_REGON"].ToString();
            Lista.NazwiskoOdbiorcy = row["KOH_NAZWISKO"].ToString();
            Lista.ImieOdbiorcy = row["KOH_IMIE"].ToString();
            Lista.PESELOdbiorcy = row["KOH_PESEL"].ToString();
            // Unlike the flags above, the raw value is converted rather than its text, so a
            // numeric 0 or 1 is also accepted here.
            Lista.OdbiorcaJednorazowy = row["KOH_CZY_JEDN"] != System.DBNull.Value && Convert.ToBoolean(row["KOH_CZY_JEDN"]);
            Lista.Numer = ((row["DOK_NR"] == System.DBNull.Value) ? 0 : Convert.ToInt32(row["DOK_NR"].ToString()));
            Lista.NumerPelny = row["DOK_NR_PELNY"].ToString();
            Lista.NumerOryginalu = row["DOK_NR_PELNY_ORYG"].ToString();
            Lista.IdOdbiorcy = ((row["DOK_ODBIORCA_ID"] != System.DBNull.Value) ? Convert.ToInt32(row["DOK_ODBIORCA_ID"].ToString()) : 0);
            Lista.PodTyp = ((row["DOK_PODTYP"] != System.DBNull.Value) ? Convert.ToInt32(row["DOK_PODTYP"].ToString()) : 0);
            Lista.Typ = ((row["DOK_TYP"] != System.DBNull.Value) ? Convert.ToInt32(row["DOK_TYP"].ToString()) : 0);
            // This must follow the Typ and PodTyp assignments, because it reads them;
            // ZwrocNazweStatusuDokumentuEx uses its result further down.
            Lista.TypDokumentu = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(Lista.Typ, Lista.PodTyp);
            Lista.IdKategorii = row["DOK_KATEGORIA_ID"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["DOK_KATEGORIA_ID"]);
            Lista.Kategoria = row["DOK_KATEGORIA"].ToString();
            Lista.DokumentTytul = row["DOK_TYTUL"].ToString();
            Lista.DokumentPodtytul = row["DOK_PODTYTUL"].ToString();
            Lista.IdFlagi = row["FLAGA_ID"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["FLAGA_ID"]);
            Lista.NazwaFlagi = row["FLAGA"].ToString();
            // Convert.ToDecimal(string) parses with the current culture, the same culture the
            // value's ToString used, so the decimal separator round-trips. The amount columns
            // below convert the raw value and skip the string step.
            Lista.WagaPozycji = ((row["DOK_WAGA"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_WAGA"].ToString()) : decimal.Zero);
            Lista.NumerZrodlowy = row["DOK_NR_ZRODLOWY"].ToString();
            Lista.NumerZrodlowyPelny = row["DOK_ZRODLOWY_PELNY"].ToString();
            Lista.IdDokumentuZrodlowego = row["DOK_ID_ZRODLOWY"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["DOK_ID_ZRODLOWY"]);
            Lista.ZrodlowyWystawil = row["DOK_ZRODLOWY_WYSTAWIL"].ToString();
            Lista.IdKoncowego = row["DOK_ID_KONCOWY"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["DOK_ID_KONCOWY"]);
            Lista.NumerKoncowy = row["DOK_NR_KONCOWY"].ToString();
            Lista.KoncowyWystawil = row["DOK_KONCOWY_WYSTAWIL"].ToString();
            Lista.Wystawil = row["DOK_WYSTAWIL"].ToString();
            Lista.Wartosc = ((row["DOK_WART_BRUTTO"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_WART_BRUTTO"].ToString()) : decimal.Zero);
            Lista.KwotaPlatnosciKredytemKupieckim = (row["DOK_KW_DO_ZAPLATY"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_KW_DO_ZAPLATY"]) : decimal.Zero;
            Lista.KwotaPlatnosciGotowka = ((row["DOK_KW_GOTOWKA"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_KW_GOTOWKA"]) : 0.0m);
            Lista.KwotaPlatnosciPrzelewu = ((row["DOK_KW_PRZELEW"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_KW_PRZELEW"]) : 0.0m);
            Lista.KwotaPrzedplaty = ((row["DOK_KW_PRZEDPLATA"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_KW_PRZEDPLATA"]) : 0.0m);
            Lista.NazwaPozycjiKredytu = row["KREDYT_NAZWA"].ToString();
            Lista.KwotaPlatnosciKredytem = (row["KREDYT_KWOTA"] != System.DBNull.Value) ? Convert.ToDecimal(row["KREDYT_KWOTA"]) : decimal.Zero;
            Lista.SymbolMagazynu = row["MAGAZYN_SYMBOL"].ToString();
            Lista.IdMagazynu = (row["MAGAZYN_ID"] == System.DBNull.Value) ? 0 : Convert.ToInt32(row["MAGAZYN_ID"]);
            Lista.NazwaPlatnosciKarta = row["DOK_KARTA_NAZWA"].ToString();
            Lista.KwotaPlatnosciKarta = (row["DOK_KW_KARTA"] != System.DBNull.Value) ? Convert.ToDecimal(row["DOK_KW_KARTA"]) : decimal.Zero;
            Lista.Uwaga = row["UWAGI"].ToString();
            Lista.Waluta = row["DOK_WALUTA"].ToString();
            Lista.PolaWlasne = GetPolaWlasne(row);
            Lista.NazwaPierwszegoTowaru = row["POZ_1_NAZWA"].ToString();
            // DOK_LI_POZYCJI is not null-checked: a DBNull count becomes an empty string and
            // Convert.ToInt32 throws FormatException.
            Lista.LiczbaPozycji = Convert.ToInt32(row["DOK_LI_POZYCJI"].ToString());
            Lista.IloscTowaru = ((row[Kdb.DOK_LI_TOWAROW] != System.DBNull.Value) ? Convert.ToDecimal(row[Kdb.DOK_LI_TOWAROW]) : decimal.Zero);
            Lista.IdZamowieniaSello = row["ID_ZAM_SELLO"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["ID_ZAM_SELLO"]);
            // -1 marks a null status so it stays distinct from status 0, which has its own label;
            // both status lookups return an empty string for -1.
            Lista.StatusDokumentu = row["DOK_STATUS"] == System.DBNull.Value ? -1 : Convert.ToInt32(row["DOK_STATUS"]);
            Lista.StatusDokumentuOpis = ZwrocNazweStatusuDokumentu(Lista.StatusDokumentu);
            Lista.StatusDokumentuOpisDodatkowy = row["DOK_STATUS_OPIS"].ToString();
            Lista.StatusDokumentuEx = row["DOK_STATUS_EX"] == System.DBNull.Value ? -1 : Convert.ToInt32(row["DOK_STATUS_EX"]);
            Lista.StatusDokumentuExOpis = ZwrocNazweStatusuDokumentuEx(Lista.StatusDokumentuEx, Lista.TypDokumentu);
            // The cast does not check the enum range, so an unexpected database value is stored as
            // an unnamed enum value instead of failing; null becomes the member with value 0.
            Lista.StatusKsiegowy = (StatusKsiegowyDokumentuSubiektGt)(row["DOK_STATUS_KSIEGOWY"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["DOK_STATUS_KSIEGOWY"]));
            Lista.StatusFiskalizacji = (StatusFiskalizacjiDokumentuSubiektGt)(row["DOK_STATUS_FISKALNY"] == System.DBNull.Value ? 0 : Convert.ToInt32(row["DOK_STATUS_FISKALNY"]));
            Lista.AdresDostawyAdreshId = row[Kdb.DOK_ADRH_ID] == System.DBNull.Value ? 0 : Convert.ToInt32(row[Kdb.DOK_ADRH_ID]);

            // Only a positive id builds AdresZDokumentu. For 0 (including a null column) or a
            // negative id, the property keeps whatever DokumentSubiektGT gives it on construction.
            if (Lista.AdresDostawyAdreshId > 0)
            {
                Lista.AdresZDokumentu = new AdresSubiektGt();
                Lista.AdresZDokumentu.Id = Lista.AdresDostawyAdreshId.ToString();
                Lista.AdresZDokumentu.Typ = TypAdresuSubiektGT.WybranejDostawy;
                Lista.AdresZDokumentu.KodKraju = row[Kdb.DOK_ADRH_KRAJ_KOD].ToString();
                Lista.AdresZDokumentu.NazwaKraju = row[Kdb.DOK_ADRH_KRAJ_NAZ].ToString();
                Lista.AdresZDokumentu.Nazwa = row[Kdb.DOK_ADRH_NAZWA].ToString();
                // Nazwa and NazwaPelna are both filled from the same DOK_ADRH_NAZWA column.
                Lista.AdresZDokumentu.NazwaPelna = row[Kdb.DOK_ADRH_NAZWA].ToString();
                Lista.AdresZDokumentu.KodPocztowy = row[Kdb.DOK_ADRH_KOD].ToString();
                Lista.AdresZDokumentu.Miasto = row[Kdb.DOK_ADRH_MIASTO].ToString();
                Lista.AdresZDokumentu.Ulica = row[Kdb.DOK_ADRH_ULICA].ToString();
                Lista.AdresZDokumentu.NumerDomu = row[Kdb.DOK_ADRH_NR_DOM].ToString();
                Lista.AdresZDokumentu.NumerLokalu = row[Kdb.DOK_ADRH_NR_LOKAL].ToString();
                Lista.AdresZDokumentu.Telefon = row[Kdb.DOK_ADRH_TELEFON].ToString();
            }
           


            return Lista;
        }


        /// <summary>
        /// Copies forty custom fields, ten each of text, dictionary, number and amount, all as
        /// strings produced by ToString; a DBNull field becomes the empty string. The method is
        /// public, so it works on any row that carries these columns, not only from
        /// KonwertujDokument.
        /// </summary>
        public static PolaWlasneSubiektGt GetPolaWlasne(DataRow row)
        {
            var result = new PolaWlasneSubiektGt();
            result.Tekst01 = row["DOK_EXTFIELD_TEKST01"].ToString();
            result.Tekst02 = row["DOK_EXTFIELD_TEKST02"].ToString();
            result.Tekst03 = row["DOK_EXTFIELD_TEKST03"].ToString();
            result.Tekst04 = row["DOK_EXTFIELD_TEKST04"].ToString();
            result.Tekst05 = row["DOK_EXTFIELD_TEKST05"].ToString();
            result.Tekst06 = row["DOK_EXTFIELD_TEKST06"].ToString();
            result.Tekst06 = row["DOK_EXTFIELD_TEKST06"].ToString();
            result.Tekst07 = row["DOK_EXTFIELD_TEKST07"].ToString();
            result.Tekst08 = row["DOK_EXTFIELD_TEKST08"].ToString();
            result.Tekst09 = row["DOK_EXTFIELD_TEKST09"].ToString();
            result.Tekst10 = row["DOK_EXTFIELD_TEKST10"].ToString();

            result.Slownik01 = row["DOK_EXTFIELD_SLOWNIK01"].ToString();
            result.Slownik02 = row["DOK_EXTFIELD_SLOWNIK02"].ToString();
            result.Slownik03 = row["DOK_EXTFIELD_SLOWNIK03"].ToString();
            result.Slownik04 = row["DOK_EXTFIELD_SLOWNIK04"].ToString();
            result.Slownik05 = row["DOK_EXTFIELD_SLOWNIK05"].ToString();
            result.Slownik06 = row["DOK_EXTFIELD_SLOWNIK06"].ToString();
            result.Slownik07 = row["DOK_EXTFIELD_SLOWNIK07"].ToString();
            result.Slownik08 = row["DOK_EXTFIELD_SLOWNIK08"].ToString();
            result.Slownik09 = row["DOK_EXTFIELD_SLOWNIK09"].ToString();
            result.Slownik10 = row["DOK_EXTFIELD_SLOWNIK10"].ToString();

            // Number and amount fields are not parsed: they keep the current-culture text of the
            // stored value, and a caller that needs a number must parse it.
            result.Liczba01 = row[Kdb.DOK_EXTFIELD_LICZBA01].ToString();
            result.Liczba02 = row[Kdb.DOK_EXTFIELD_LICZBA02].ToString();
            result.Liczba03 = row[Kdb.DOK_EXTFIELD_LICZBA03].ToString();
            result.Liczba04 = row[Kdb.DOK_EXTFIELD_LICZBA04].ToString();
            result.Liczba05 = row[Kdb.DOK_EXTFIELD_LICZBA05].ToString();
            result.Liczba06 = row[Kdb.DOK_EXTFIELD_LICZBA06].ToString();
            result.Liczba07 = row[Kdb.DOK_EXTFIELD_LICZBA07].ToString();
            result.Liczba08 = row[Kdb.DOK_EXTFIELD_LICZBA08].ToString();
            result.Liczba09 = row[Kdb.DOK_EXTFIELD_LICZBA09].ToString();
            result.Liczba10 = row[Kdb.DOK_EXTFIELD_LICZBA10].ToString();

            result.Kwota01 = row[Kdb.DOK_EXTFIELD_KWOTA01].ToString();
            result.Kwota02 = row[Kdb.DOK_EXTFIELD_KWOTA02].ToString();
            result.Kwota03 = row[Kdb.DOK_EXTFIELD_KWOTA03].ToString();
            result.Kwota04 = row[Kdb.DOK_EXTFIELD_KWOTA04].ToString();
            result.Kwota05 = row[Kdb.DOK_EXTFIELD_KWOTA05].ToString();
            result.Kwota06 = row[Kdb.DOK_EXTFIELD_KWOTA06].ToString();
            result.Kwota07 = row[Kdb.DOK_EXTFIELD_KWOTA07].ToString();
            result.Kwota08 = row[Kdb.DOK_EXTFIELD_KWOTA08].ToString();
            result.Kwota09 = row[Kdb.DOK_EXTFIELD_KWOTA09].ToString();
            result.Kwota10 = row[Kdb.DOK_EXTFIELD_KWOTA10].ToString();

            return result;
        }

       


        /// <summary>
        /// Labels depend on the document type: only FS_Zal, FZ, ZK and ZD have any, and every other
        /// type, the -1 sentinel or an unlisted code returns the empty string. Example: code 8 on
        /// ZK gives "Zrealizowane FSzal pośrednią", while the same 8 on ZD returns empty, because
        /// the ZD table stops at 4.
        /// </summary>
        private static string ZwrocNazweStatusuDokumentuEx(int docStatusDokumentuEx, TypDokumentuSubiektGT typDokumentu)
        {
            if (docStatusDokumentuEx == -1)
            {
                return string.Empty;
            }

            if (typDokumentu == TypDokumentuSubiektGT.FS_Zal)
            {
                switch (docStatusDokumentuEx)
                {
                    case 0:
                        return "Pośrednia";
                    case 1:
                        return "Końcowa";
                }
            }
            else if (typDokumentu == TypDokumentuSubiektGT.FZ)
            {
                switch (docStatusDokumentuEx)
                {
                    case 0:
                        return "Płatność auto";
                    case 1:
                        return "Płatność dowolna";
                }
            }
            else if (typDokumentu == TypDokumentuSubiektGT.ZK)
            {
                // The ZK codes 1, 2, 4, 8 and 16 are matched one at a time, so a sum such as 5
                // finds no case and falls through to the empty string.
                switch (docStatusDokumentuEx)
                {
                    case 0:
                        return "Nie zrealizowane";
                    case 1:
                        return "Zrealizowane cześciowo";
                    case 2:
                        return "Zrealizowane różnicowo";
                    case 4:
                        return "Zrealizowane całkowicie";
                    case 8:
                        return "Zrealizowane FSzal pośrednią";
                    case 16:
                        return "Zrealizowane FSzal końcową";
                }
            }
            else if (typDokumentu == TypDokumentuSubiektGT.ZD)
            {
                switch (docStatusDokumentuEx)
                {
                    case 0:
                        return "Nie zrealizowane";
                    case 1:
                        return "Zrealizowane cześciowo";
                    case 2:
                        return "Zrealizowane różnicowo";
                    case 4:
                        return "Zrealizowane całkowicie";
                    // Unlisted ZD codes break out of the switch and reach the shared empty-string
                    // return below.
                    default:
                        break;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps codes 0 to 8 to fixed labels; -1 and any other code give the empty string. Status
        /// 8, which BlokerDokumentuSubiektaGt writes when locking a document, reads back as
        /// "zamówienie zrealizowane".
        /// </summary>
        private static string ZwrocNazweStatusuDokumentu(int idStatusu)
        {
            switch (idStatusu)
            {
                case -1:
                    return string.Empty;
                case 0:
                    return "Wycofany";
                case 1:
                    return "Wykonany";
                case 2:
                    return "Unieważniony";
                case 3:
                    return "Odłożony";
                case 4:
                    return "MM wydany";
                case 5:
                    return "Zamówienie nie zrealizowane";
                case 6:
                    return "Zamówienie nie zrealizowane bez rezerwacji";
                case 7:
                    return "Zamówienie nie zrealizowane z rezerwacją";
                case 8:
                    return "zamówienie zrealizowane";
            }

            return string.Empty;
        }
    }
}
