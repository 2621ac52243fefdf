/*
 * Turns one DataRow that carries document, contractor, address, contact and delivery-place columns
 * into a DokumentWfMag. The single static method fills the object top to bottom in one pass. The
 * source check comes first, so a row with an unknown source code throws before any other column is
 * read. Nullable columns fall back to empty strings, zero or DateTime.MinValue, and columns read
 * with plain ToString turn DBNull into an empty string. The three delivery places are built only
 * when their ID column is above zero, so callers must expect those properties to be left
 * unassigned otherwise.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.HELPERS;
using DorvaTor.WFMAG.MODEL;
using System;
using System.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public static class DataRowDoRekordDokumentu
    {
        /// <summary>
        /// Every column referenced below must exist in the row's table, since indexing a DataRow by
        /// a missing column name throws. nazwaBazyDanych is copied onto the result unchanged.
        /// </summary>
        public static DokumentWfMag Konertuj(DataRow wiersz, string nazwaBazyDanych)
        {
            var result = new DokumentWfMag();
            // The source code is compared as text: "0", "1" and "2" map to Zrodlo.zamowienie,
            // sprzedaz and proforma, and any other value throws NotImplementedException.
            var zrodlo = wiersz[Kolumny.DOK_RODZAJ].ToString();
            if (zrodlo == "0")
            {
                result.Zrodlo = Zrodlo.zamowienie;
            }
            else if (zrodlo == "1")
            {
                result.Zrodlo = Zrodlo.sprzedaz;
            }
            else if (zrodlo == "2")
            {
                result.Zrodlo = Zrodlo.proforma;
            }
            else
            {
                throw new NotImplementedException("Nie znane źródło dokumentu WAPRO Maga: " + zrodlo);
            }
            result.ID = Convert.ToInt32(wiersz[Kolumny.DOK_ID]);
            string data = wiersz[Kolumny.DOK_DATA_WYST].ToString();
            // The issue date is stored as a day count added to the base date built here: a stored
            // 1 gives the day after that base, and 365 gives the same day one year later. DBNull
            // gives DateTime.MinValue, and non-numeric text makes int.Parse throw.
            result.DataWystawienia = wiersz[Kolumny.DOK_DATA_WYST] != DBNull.Value ? new DateTime(1800, 12, 28).AddDays(int.Parse(data)) : DateTime.MinValue;
            result.Waluta = wiersz[Kolumny.DOK_WALUTA].ToString();
            result.FormaPlatnosci = wiersz[Kolumny.DOK_FP].ToString();
            result.NazwaBazyDanych = nazwaBazyDanych;

            // A missing contractor ID becomes 0 rather than throwing.
            result.IdKontrahenta = wiersz[Kolumny.KOH_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.KOH_ID]) : 0;

            result.NazwaOperatoraPrzesylki = wiersz[Kolumny.DOK_NAZWA_OPERATORA_PRZESYLKI].ToString();
            result.NumerPrzesylki = wiersz[Kolumny.DOK_NUMER_PRZESYLKI].ToString();
            result.NumerTransakcji = wiersz[Kolumny.DOK_NUMER_TRANSAKCJI].ToString();

            result.KodKreskowy = wiersz[Kolumny.DOK_KOD_KRESKOWY].ToString();
            result.Uwagi = wiersz[Kolumny.DOK_UWAGI].ToString();

            result.Kontrahent = new KontrahentWfMag();
            result.Kontrahent.Adres = new RekordAdresuWfMag();
            // Only the country code is trimmed; the other address fields keep their text as
            // stored.
            result.Kontrahent.Adres.KodKraju = wiersz[Kolumny.ADR_KRAJ] != DBNull.Value ? wiersz[Kolumny.ADR_KRAJ].ToString().Trim() : string.Empty;
            result.Kontrahent.Adres.NazwaKraju = wiersz[Kolumny.ADR_KRAJ_NAZWA].ToString();
            result.Kontrahent.Adres.KodPocztowy = wiersz[Kolumny.ADR_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.ADR_KOD_POCZT].ToString() : string.Empty;
            result.Kontrahent.Adres.Miejscowosc = wiersz[Kolumny.ADR_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.ADR_MIEJSCOWOSC].ToString() : string.Empty;
            result.Kontrahent.Adres.UlicaNrDom = wiersz[Kolumny.ADR_ULICA] != DBNull.Value ? wiersz[Kolumny.ADR_ULICA].ToString() : string.Empty;
            result.Kontrahent.Email = wiersz[Kolumny.ADR_EMAIL].ToString();
            result.Kontrahent.Telefon = wiersz[Kolumny.ADR_TELEFON].ToString();

            result.Kontrahent.Nazwa = wiersz[Kolumny.KOH_NAZWA].ToString();
            result.Kontrahent.NazwaPelna = wiersz[Kolumny.KOH_NAZWA_PELNA].ToString();
            result.Kontrahent.NIP = wiersz[Kolumny.KOH_NIP].ToString();

            result.PolaDodatkowe = new PolaDodatkoweWfMag();
            // The ten extra fields are read by literal column names rather than Kolumny constants,
            // so renaming them in the query means changing these strings too.
            result.PolaDodatkowe.Pole1 = wiersz["POLE1"].ToString();
            result.PolaDodatkowe.Pole2 = wiersz["POLE2"].ToString();
            result.PolaDodatkowe.Pole3 = wiersz["POLE3"].ToString();
            result.PolaDodatkowe.Pole4 = wiersz["POLE4"].ToString();
            result.PolaDodatkowe.Pole5 = wiersz["POLE5"].ToString();
            result.PolaDodatkowe.Pole6 = wiersz["POLE6"].ToString();
            result.PolaDodatkowe.Pole7 = wiersz["POLE7"].ToString();
            result.PolaDodatkowe.Pole8 = wiersz["POLE8"].ToString();
            result.PolaDodatkowe.Pole9 = wiersz["POLE9"].ToString();
            result.PolaDodatkowe.Pole10 = wiersz["POLE10"].ToString();


            //domyślne miejsce dostawy kontrahenta
            result.Kontrahent.IdDomyslneMiejsceDostawy = wiersz[Kolumny.MD_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_ID].ToString()) : 0;
            // The default delivery place object is created only for a positive ID. For DBNull or 0
            // it is not assigned here, so readers of DomyslneMiejsceDostawy must handle that case.
            if (result.Kontrahent.IdDomyslneMiejsceDostawy > 0)
            {
                result.Kontrahent.DomyslneMiejsceDostawy = new MiejsceDostawyWfMag();
                result.Kontrahent.DomyslneMiejsceDostawy.Id = result.Kontrahent.IdDomyslneMiejsceDostawy;
                result.Kontrahent.DomyslneMiejsceDostawy.KodKraju = wiersz[Kolumny.MD_KRAJ] != DBNull.Value ? wiersz[Kolumny.MD_KRAJ].ToString().Trim() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.NazwaKraju = wiersz[Kolumny.MD_KRAJ_NAZWA].ToString();
                result.Kontrahent.DomyslneMiejsceDostawy.KodPocztowy = wiersz[Kolumny.MD_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.MD_KOD_POCZT].ToString() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.Miejscowosc = wiersz[Kolumny.MD_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.MD_MIEJSCOWOSC].ToString() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.NazwaFirmy = wiersz[Kolumny.MD_FIRMA] != DBNull.Value ? wiersz[Kolumny.MD_FIRMA].ToString() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.NazwaOdbiorcy = wiersz[Kolumny.MD_ODBIORCA] != DBNull.Value ? wiersz[Kolumny.MD_ODBIORCA].ToString() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.Telefon = wiersz[Kolumny.MD_TELEFON] != DBNull.Value ? wiersz[Kolumny.MD_TELEFON].ToString() : string.Empty;
                result.Kontrahent.DomyslneMiejsceDostawy.UlicaNrDom = wiersz[Kolumny.MD_ULICA] != DBNull.Value ? wiersz[Kolumny.MD_ULICA].ToString() : string.Empty;
                // The pickup point code has no DBNull check, but ToString on DBNull already yields
                // an empty string.
                result.Kontrahent.DomyslneMiejsceDostawy.KodPunktuOdbioru = wiersz[Kolumny.MD_KOD_PUNKTU].ToString();
            }

            // Money and weight values go through ToString and decimal.Parse, both using the
            // current culture. DBNull gives zero.
            result.KwotaPozostala = wiersz[Kolumny.DOK_POZOSTALO] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_POZOSTALO].ToString()) : decimal.Zero;
            result.Numer = wiersz[Kolumny.DOK_NUMER] != DBNull.Value ? wiersz[Kolumny.DOK_NUMER].ToString() : string.Empty;
            // The type text must match a TypDokumentu member name, with the same case, or its
            // numeric value, otherwise Enum.Parse throws. DBNull falls back to zamK.
            result.Typ = wiersz[Kolumny.DOK_TYP_SYGN] != DBNull.Value ? (TypDokumentu)Enum.Parse(typeof(TypDokumentu), wiersz[Kolumny.DOK_TYP_SYGN].ToString()) : TypDokumentu.zamK;
            result.WartoscBrutto = wiersz[Kolumny.DOK_WART_BRUTTO] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_WART_BRUTTO].ToString()) : decimal.Zero;
            result.WagaPozycji = wiersz[Kolumny.DOK_WAGA] != DBNull.Value ? decimal.Parse(wiersz[Kolumny.DOK_WAGA].ToString()) : decimal.Zero;


            // Unlike the delivery places, the default contact is always created, so its fields are
            // empty strings when the contact columns are DBNull.
            result.Kontrahent.DomyslnyKontakt = new DaneKontaktoweWfMag();
            result.Kontrahent.DomyslnyKontakt.Imie = wiersz[Kolumny.KON_IMIE].ToString();
            result.Kontrahent.DomyslnyKontakt.Nazwisko = wiersz[Kolumny.KON_NAZWISKO].ToString();
            result.Kontrahent.DomyslnyKontakt.Email = wiersz[Kolumny.KON_EMAIL].ToString();
            result.Kontrahent.DomyslnyKontakt.Telefon = wiersz[Kolumny.KON_TELEFON].ToString();
            result.Kontrahent.DomyslnyKontakt.TelefonGsm = wiersz[Kolumny.KON_TELFON_KOM].ToString();

            //Dane adresowe ze sprzedaży

            int md_doc_id = wiersz[Kolumny.MD_DOK_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_DOK_ID]) : 0;
            // The document's own delivery address is built only for a positive MD_DOK_ID. Its text
            // columns skip DBNull checks because ToString already returns an empty string for
            // DBNull.
            if (md_doc_id > 0)
            {
                result.AdresDostawyDokumentu = new MiejsceDostawyWfMag();
                result.AdresDostawyDokumentu.Id = md_doc_id;
                result.AdresDostawyDokumentu.NazwaFirmy = wiersz[Kolumny.MD_DOK_FIRMA].ToString();
                result.AdresDostawyDokumentu.NazwaOdbiorcy = wiersz[Kolumny.MD_DOK_ODBIORCA].ToString();
                result.AdresDostawyDokumentu.Telefon = wiersz[Kolumny.MD_DOK_TELEFON].ToString();
                result.AdresDostawyDokumentu.KodKraju = wiersz[Kolumny.MD_DOK_KRAJ].ToString()?.Trim() ?? string.Empty;
                result.AdresDostawyDokumentu.NazwaKraju = wiersz[Kolumny.MD_DOK_KRAJ_NAZWA].ToString();
                result.AdresDostawyDokumentu.KodPocztowy = wiersz[Kolumny.MD_DOK_KOD_POCZT].ToString();
                result.AdresDostawyDokumentu.Miejscowosc = wiersz[Kolumny.MD_DOK_MIEJSCOWOSC].ToString();
                result.AdresDostawyDokumentu.UlicaNrDom = wiersz[Kolumny.MD_DOK_ULICA].ToString();
                result.AdresDostawyDokumentu.KodPunktuOdbioru = wiersz[Kolumny.MD_DOK_KOD_PUNKTU].ToString();
            }

            //Dane adresowe punktu odbioru ze sprzedaży

            int md_pkt_id = wiersz[Kolumny.MD_PKT_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_PKT_ID]) : 0;
            // The pickup point follows the same pattern: without a positive MD_PKT_ID,
            // PunktOdbioruKontrahenta is not assigned. A document can therefore carry either, both
            // or neither of these two addresses.
            if (md_pkt_id > 0)
            {
                result.PunktOdbioruKontrahenta = new MiejsceDostawyWfMag();
                result.PunktOdbioruKontrahenta.Id = md_pkt_id;
                result.PunktOdbioruKontrahenta.NazwaFirmy = wiersz[Kolumny.MD_PKT_FIRMA].ToString();
                result.PunktOdbioruKontrahenta.NazwaOdbiorcy = wiersz[Kolumny.MD_PKT_ODBIORCA].ToString();
                result.PunktOdbioruKontrahenta.Telefon = wiersz[Kolumny.MD_PKT_TELEFON].ToString();
                result.PunktOdbioruKontrahenta.KodKraju = wiersz[Kolumny.MD_PKT_KRAJ].ToString()?.Trim() ?? string.Empty;
                result.PunktOdbioruKontrahenta.NazwaKraju = wiersz[Kolumny.MD_PKT_KRAJ_NAZWA].ToString();
                result.PunktOdbioruKontrahenta.KodPocztowy = wiersz[Kolumny.MD_PKT_KOD_POCZT].ToString();
                result.PunktOdbioruKontrahenta.Miejscowosc = wiersz[Kolumny.MD_PKT_MIEJSCOWOSC].ToString();
                result.PunktOdbioruKontrahenta.UlicaNrDom = wiersz[Kolumny.MD_PKT_ULICA].ToString();
                result.PunktOdbioruKontrahenta.KodPunktuOdbioru = wiersz[Kolumny.MD_PKT_KOD_PUNKTU].ToString();
            }
            return result;
        }
    }
}
