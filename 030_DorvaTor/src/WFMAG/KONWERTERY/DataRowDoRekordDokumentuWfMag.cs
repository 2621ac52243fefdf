/*
 * Turns one joined query row into a document object, reading columns by the names held in Kolumny.
 * Konwertuj first picks the source and document kind from the kind column and throws on any other
 * value. It then fills the document fields and builds the customer with its main address, default
 * delivery place and default contact. Last come the document's own delivery address and the
 * customer's pickup point. Nullable columns mostly fall back to 0, an empty string, zero or a
 * fixed default, and each nested delivery object is created only when its id column is above 0.
 */
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.HELPERS;
using System;
using System.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public static class DataRowDoRekordDokumentuWfMag
    {
        /// <summary>
        /// The row must contain every column read below, because the DataRow indexer throws for a
        /// missing name. Parse and conversion errors are not caught here, so one bad value stops
        /// the conversion of the whole row. nazwaBazyDanych is copied onto the document unchanged.
        /// </summary>
        public static DorvaTor.WFMAG.MODEL.DOKUMENTY.DokumentWfMag Konwertuj(System.Data.DataRow wiersz, string nazwaBazyDanych)
        {
            var dokument = new WFMAG.MODEL.DOKUMENTY.DokumentWfMag();

            //Rodzaj dokumentu.
            var rodzaj = wiersz[Kolumny.DOK_RODZAJ].ToString();

            // Kind codes are compared as text: "0" gives Magazynowy, "1" Handlowy and "2"
            // Zamowienie, each with its matching Zrodlo value. A null kind becomes an empty string
            // via ToString and falls into the throwing branch.
            if (rodzaj == "0") 
            {
                dokument.Zrodlo = Zrodlo.WfMagMag;
                dokument.RodzajDokumentu = WFMAG.ENUMS.RodzajDokumentuWfMag.Magazynowy;
            }
            else if (rodzaj  == "1") 
            {
                dokument.Zrodlo = Zrodlo.WfMagHand;
                dokument.RodzajDokumentu = WFMAG.ENUMS.RodzajDokumentuWfMag.Handlowy;
            }
            else if (rodzaj  == "2")
            {
                dokument.Zrodlo = Zrodlo.WfMagZam;
                dokument.RodzajDokumentu = WFMAG.ENUMS.RodzajDokumentuWfMag.Zamowienie;
            }
            else
            {
                // Any other kind, e.g. "3" or an empty string, stops the conversion with
                // NotImplementedException carrying the raw value.
                throw new NotImplementedException("Nie znane źródło dokumentu WAPRO Maga: " + rodzaj);
            }
            #region Dokument
            // The document id has no null fallback, so a null here makes Convert.ToInt32 throw
            // instead of yielding 0.
            dokument.ID = Convert.ToInt32(wiersz[Kolumny.DOK_ID]);
            // A null warehouse id becomes 0, and the later id columns follow the same pattern.
            dokument.IdMagazynu = wiersz[Kolumny.DOK_ID_MAGAZYNU] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.DOK_ID_MAGAZYNU]) : 0;
            dokument.SymbolMagazynu = wiersz[Kolumny.DOK_MAGAZYN].ToString();
            // Reading the text before the null check is harmless, because DBNull's ToString gives
            // an empty string and int.Parse below runs only when the column holds a value.
            var data = wiersz[Kolumny.DOK_DATA_WYST].ToString();
            // A non-null date is parsed as an integer and converted by ClarionData.GetZwykla.
            // Non-numeric text throws FormatException, and a null date becomes DateTime.MinValue.
            dokument.DataWystawienia = wiersz[Kolumny.DOK_DATA_WYST] != DBNull.Value ? ClarionData.GetZwykla(int.Parse(data)) : DateTime.MinValue;
            dokument.Waluta = wiersz[Kolumny.DOK_WALUTA].ToString();
            dokument.FormaPlatnosci = wiersz[Kolumny.DOK_FP].ToString();
            dokument.NazwaBazyDanych = nazwaBazyDanych;
            dokument.IdKontrahenta = wiersz[Kolumny.KOH_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.KOH_ID]) : 0;
            dokument.NazwaOperatoraPrzesylki = wiersz[Kolumny.DOK_NAZWA_OPERATORA_PRZESYLKI].ToString();
            dokument.NumerPrzesylki = wiersz[Kolumny.DOK_NUMER_PRZESYLKI].ToString();
            dokument.NumerTransakcji = wiersz[Kolumny.DOK_NUMER_TRANSAKCJI].ToString();
            dokument.KodKreskowy = wiersz[Kolumny.DOK_KOD_KRESKOWY].ToString();
            dokument.Uwagi = wiersz[Kolumny.DOK_UWAGI].ToString();
            #endregion
            #region Kontrahent
            dokument.Kontrahent = new WFMAG.MODEL.KONTRAHENT.KontrahentWfMag();
            #region Adres
            dokument.Kontrahent.Adres = new WFMAG.MODEL.ADRESY.RekordAdresuWfMag();
            // The country code is trimmed, so a padded "PL " ends up "PL". The other address
            // fields keep their spacing, and a null becomes an empty string.
            dokument.Kontrahent.Adres.KodKraju = wiersz[Kolumny.ADR_KRAJ] != DBNull.Value ? wiersz[Kolumny.ADR_KRAJ].ToString().Trim() : string.Empty;
            dokument.Kontrahent.Adres.NazwaKraju = wiersz[Kolumny.ADR_KRAJ_NAZWA].ToString();
            dokument.Kontrahent.Adres.KodPocztowy = wiersz[Kolumny.ADR_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.ADR_KOD_POCZT].ToString() : string.Empty;
            dokument.Kontrahent.Adres.Miejscowosc = wiersz[Kolumny.ADR_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.ADR_MIEJSCOWOSC].ToString() : string.Empty;
            dokument.Kontrahent.Adres.UlicaNrDom = wiersz[Kolumny.ADR_ULICA] != DBNull.Value ? wiersz[Kolumny.ADR_ULICA].ToString() : string.Empty;
            #endregion
            // These columns skip the null check and rely on DBNull's ToString returning an empty
            // string, which gives the same result as the explicit checks above.
            dokument.Kontrahent.Email = wiersz[Kolumny.ADR_EMAIL].ToString();
            dokument.Kontrahent.Telefon = wiersz[Kolumny.ADR_TELEFON].ToString();
            dokument.Kontrahent.Nazwa = wiersz[Kolumny.KOH_NAZWA].ToString();
            dokument.Kontrahent.NazwaPelna = wiersz[Kolumny.KOH_NAZWA_PELNA].ToString();
            dokument.Kontrahent.NIP = wiersz[Kolumny.KOH_NIP].ToString();
            #region Pola Dodatkowe
            dokument.PolaDodatkowe = new WFMAG.MODEL.POLA.PolaDodatkoweWfMag();
            // Extra fields are read by the literal column names POLE1 to POLE10 rather than
            // through Kolumny, so the query must expose exactly these names.
            dokument.PolaDodatkowe.Pole1 = wiersz["POLE1"].ToString();
            dokument.PolaDodatkowe.Pole2 = wiersz["POLE2"].ToString();
            dokument.PolaDodatkowe.Pole3 = wiersz["POLE3"].ToString();
            dokument.PolaDodatkowe.Pole4 = wiersz["POLE4"].ToString();
            dokument.PolaDodatkowe.Pole5 = wiersz["POLE5"].ToString();
            dokument.PolaDodatkowe.Pole6 = wiersz["POLE6"].ToString();
            dokument.PolaDodatkowe.Pole7 = wiersz["POLE7"].ToString();
            dokument.PolaDodatkowe.Pole8 = wiersz["POLE8"].ToString();
            dokument.PolaDodatkowe.Pole9 = wiersz["POLE9"].ToString();
            dokument.PolaDodatkowe.Pole10 = wiersz["POLE10"].ToString();
            #endregion
            // The id is converted from its text form, so the column's string representation must
            // parse as an int. A null gives 0.
            dokument.Kontrahent.IdDomyslneMiejsceDostawy = wiersz[Kolumny.MD_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_ID].ToString()) : 0;
            // The default delivery place is built only for a positive id. For 0 or a null id, the
            // property stays as the new customer object left it.
            if (dokument.Kontrahent.IdDomyslneMiejsceDostawy > 0)
            {
                dokument.Kontrahent.DomyslneMiejsceDostawy = new WFMAG.MODEL.ADRESY.MiejsceDostawyWfMag();
                dokument.Kontrahent.DomyslneMiejsceDostawy.Id = dokument.Kontrahent.IdDomyslneMiejsceDostawy;
                dokument.Kontrahent.DomyslneMiejsceDostawy.KodKraju = wiersz[Kolumny.MD_KRAJ] != DBNull.Value ? wiersz[Kolumny.MD_KRAJ].ToString().Trim() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.NazwaKraju = wiersz[Kolumny.MD_KRAJ_NAZWA].ToString();
                dokument.Kontrahent.DomyslneMiejsceDostawy.KodPocztowy = wiersz[Kolumny.MD_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.MD_KOD_POCZT].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.Miejscowosc = wiersz[Kolumny.MD_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.MD_MIEJSCOWOSC].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.NazwaFirmy = wiersz[Kolumny.MD_FIRMA] != DBNull.Value ? wiersz[Kolumny.MD_FIRMA].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.NazwaOdbiorcy = wiersz[Kolumny.MD_ODBIORCA] != DBNull.Value ? wiersz[Kolumny.MD_ODBIORCA].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.Telefon = wiersz[Kolumny.MD_TELEFON] != DBNull.Value ? wiersz[Kolumny.MD_TELEFON].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.UlicaNrDom = wiersz[Kolumny.MD_ULICA] != DBNull.Value ? wiersz[Kolumny.MD_ULICA].ToString() : string.Empty;
                dokument.Kontrahent.DomyslneMiejsceDostawy.KodPunktuOdbioru = wiersz[Kolumny.MD_KOD_PUNKTU].ToString();
            }
            // Amounts round-trip through text: the column value is printed with ToString and read
            // back by decimal.Parse, both under the current culture for a decimal column. A null
            // gives zero.
            dokument.KwotaPozostala = wiersz[Kolumny.DOK_POZOSTALO] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_POZOSTALO].ToString()) : decimal.Zero;
            dokument.Numer = wiersz[Kolumny.DOK_NUMER] != DBNull.Value ? wiersz[Kolumny.DOK_NUMER].ToString() : string.Empty;
            // The type text must match a TypDokumentu member name exactly, including case, or
            // Enum.Parse throws ArgumentException; a numeric string is also accepted. A null type
            // defaults to ZO.
            dokument.Typ = wiersz[Kolumny.DOK_TYP_SYGN] != DBNull.Value ? (WFMAG.ENUMS.TypDokumentu)Enum.Parse(typeof(WFMAG.ENUMS.TypDokumentu), wiersz[Kolumny.DOK_TYP_SYGN].ToString()) : WFMAG.ENUMS.TypDokumentu.ZO;
            dokument.WartoscBrutto = wiersz[Kolumny.DOK_WART_BRUTTO] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_WART_BRUTTO].ToString()) : decimal.Zero;
            dokument.WartoscBruttoWaluta = wiersz[Kolumny.DOK_WART_BRUTTO_WAL] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_WART_BRUTTO_WAL].ToString()) : decimal.Zero;
            dokument.WagaPozycji = wiersz[Kolumny.DOK_WAGA] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_WAGA].ToString()) : decimal.Zero;
            // A contact object is always created. When every contact column is null, its fields
            // are all empty strings.
            dokument.Kontrahent.DomyslnyKontakt = new WFMAG.MODEL.KONTRAHENT.DaneKontaktoweWfMag();
            dokument.Kontrahent.DomyslnyKontakt.Imie = wiersz[Kolumny.KON_IMIE].ToString();
            dokument.Kontrahent.DomyslnyKontakt.Nazwisko = wiersz[Kolumny.KON_NAZWISKO].ToString();
            dokument.Kontrahent.DomyslnyKontakt.Email = wiersz[Kolumny.KON_EMAIL].ToString();
            dokument.Kontrahent.DomyslnyKontakt.Telefon = wiersz[Kolumny.KON_TELEFON].ToString();
            dokument.Kontrahent.DomyslnyKontakt.TelefonGsm = wiersz[Kolumny.KON_TELFON_KOM].ToString();
            #endregion
            #region Adres Dostawy Dokumentu
            // The document's own delivery address is filled only when its id is positive. Its text
            // fields have no null checks and get empty strings for nulls through ToString.
            var idamd = wiersz[Kolumny.MD_DOK_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_DOK_ID]) : 0;
            if (idamd > 0)
            {
                dokument.AdresDostawyDokumentu = new WFMAG.MODEL.ADRESY.MiejsceDostawyWfMag();
                dokument.AdresDostawyDokumentu.Id = idamd;
                dokument.AdresDostawyDokumentu.NazwaFirmy = wiersz[Kolumny.MD_DOK_FIRMA].ToString();
                dokument.AdresDostawyDokumentu.NazwaOdbiorcy = wiersz[Kolumny.MD_DOK_ODBIORCA].ToString();
                dokument.AdresDostawyDokumentu.Telefon = wiersz[Kolumny.MD_DOK_TELEFON].ToString();
                // The country code is trimmed, as for the customer address, and a null column
                // gives an empty string.
                dokument.AdresDostawyDokumentu.KodKraju = wiersz[Kolumny.MD_DOK_KRAJ].ToString()?.Trim() ?? string.Empty;
                dokument.AdresDostawyDokumentu.NazwaKraju = wiersz[Kolumny.MD_DOK_KRAJ_NAZWA].ToString();
                dokument.AdresDostawyDokumentu.KodPocztowy = wiersz[Kolumny.MD_DOK_KOD_POCZT].ToString();
                dokument.AdresDostawyDokumentu.Miejscowosc = wiersz[Kolumny.MD_DOK_MIEJSCOWOSC].ToString();
                dokument.AdresDostawyDokumentu.UlicaNrDom = wiersz[Kolumny.MD_DOK_ULICA].ToString();
                dokument.AdresDostawyDokumentu.KodPunktuOdbioru = wiersz[Kolumny.MD_DOK_KOD_PUNKTU].ToString();
            }
            #endregion
            #region Punkt Odbioru Kontrahenta
            // The customer's pickup point follows the same rule: it is built only for a positive
            // id, its text fields are copied as strings and its country code is trimmed.
            var idpkt = wiersz[Kolumny.MD_PKT_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_PKT_ID]) : 0;
            if (idpkt > 0)
            {
                dokument.PunktOdbioruKontrahenta = new WFMAG.MODEL.ADRESY.MiejsceDostawyWfMag();
                dokument.PunktOdbioruKontrahenta.Id = idpkt;
                dokument.PunktOdbioruKontrahenta.NazwaFirmy = wiersz[Kolumny.MD_PKT_FIRMA].ToString();
                dokument.PunktOdbioruKontrahenta.NazwaOdbiorcy = wiersz[Kolumny.MD_PKT_ODBIORCA].ToString();
                dokument.PunktOdbioruKontrahenta.Telefon = wiersz[Kolumny.MD_PKT_TELEFON].ToString();
                dokument.PunktOdbioruKontrahenta.KodKraju = wiersz[Kolumny.MD_PKT_KRAJ].ToString()?.Trim() ?? string.Empty;
                dokument.PunktOdbioruKontrahenta.NazwaKraju = wiersz[Kolumny.MD_PKT_KRAJ_NAZWA].ToString();
                dokument.PunktOdbioruKontrahenta.KodPocztowy = wiersz[Kolumny.MD_PKT_KOD_POCZT].ToString();
                dokument.PunktOdbioruKontrahenta.Miejscowosc = wiersz[Kolumny.MD_PKT_MIEJSCOWOSC].ToString();
                dokument.PunktOdbioruKontrahenta.UlicaNrDom = wiersz[Kolumny.MD_PKT_ULICA].ToString();
                dokument.PunktOdbioruKontrahenta.KodPunktuOdbioru = wiersz[Kolumny.MD_PKT_KOD_PUNKTU].ToString();
            }
            #endregion
            // A null delivery form id falls back to 0, while the form's name is copied as text.
            // The two are not checked against each other.
            dokument.IdFormyDostawy = wiersz[Kolumny.DOST_FORMA_DOSTAWY_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.DOST_FORMA_DOSTAWY_ID]) : 0;
            dokument.FormaDostawy = wiersz[Kolumny.DOST_FORMA_DOSTAWY].ToString();
            return dokument;
        }
    }
}
