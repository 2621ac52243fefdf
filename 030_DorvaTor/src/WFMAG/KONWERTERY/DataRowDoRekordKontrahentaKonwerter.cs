/*
 * Builds a customer object from one query row, reading its main address, email, default delivery
 * place, name, full name and tax id by the names in Kolumny. Each text column is null-checked and
 * becomes an empty string when null. The country name columns are the exception and rely on
 * DBNull's ToString returning an empty string. The default delivery place is created only when its
 * id is positive. Unlike the document converter, this one does not trim country codes and does not
 * copy the id onto the delivery place; the id is kept only in IdDomyslneMiejsceDostawy.
 */
using DorvaTor.WFMAG.HELPERS;
using System;
using System.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public static class DataRowDoRekordKontrahentaKonwerter
    {
        /// <summary>
        /// Every column read below must exist in the row, or the DataRow indexer throws. The only
        /// conversion is the delivery place id parsed from text, so a non-numeric value there
        /// throws FormatException.
        /// </summary>
        public static DorvaTor.WFMAG.MODEL.KONTRAHENT.KontrahentWfMag Go(DataRow wiersz)
        {
            var kontrahent = new WFMAG.MODEL.KONTRAHENT.KontrahentWfMag();
            #region Adres
            kontrahent.Adres = new WFMAG.MODEL.ADRESY.RekordAdresuWfMag();
            kontrahent.Adres.KodKraju = wiersz[Kolumny.ADR_KRAJ] != DBNull.Value ? wiersz[Kolumny.ADR_KRAJ].ToString() : string.Empty;
            kontrahent.Adres.NazwaKraju = wiersz[Kolumny.ADR_KRAJ_NAZWA].ToString();
            kontrahent.Adres.KodPocztowy = wiersz[Kolumny.ADR_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.ADR_KOD_POCZT].ToString() : string.Empty;
            kontrahent.Adres.Miejscowosc = wiersz[Kolumny.ADR_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.ADR_MIEJSCOWOSC].ToString() : string.Empty;
            kontrahent.Adres.UlicaNrDom = wiersz[Kolumny.ADR_ULICA] != DBNull.Value ? wiersz[Kolumny.ADR_ULICA].ToString() : string.Empty;
            #endregion
            kontrahent.Email = wiersz[Kolumny.ADR_EMAIL] != DBNull.Value ? wiersz[Kolumny.ADR_EMAIL].ToString() : string.Empty;
            // A null id gives 0, and a non-null value is parsed from its text form.
            kontrahent.IdDomyslneMiejsceDostawy = wiersz[Kolumny.MD_ID] != DBNull.Value ? Convert.ToInt32(wiersz[Kolumny.MD_ID].ToString()) : 0;
            // Only a positive id creates the delivery place; id 0 leaves DomyslneMiejsceDostawy as
            // the new customer object had it.
            if (kontrahent.IdDomyslneMiejsceDostawy > 0)
            {
                kontrahent.DomyslneMiejsceDostawy = new WFMAG.MODEL.ADRESY.MiejsceDostawyWfMag();
                // Delivery place fields use the same null-to-empty rule as the main address, with
                // the country code kept untrimmed.
                kontrahent.DomyslneMiejsceDostawy.KodKraju = wiersz[Kolumny.MD_KRAJ] != DBNull.Value ? wiersz[Kolumny.MD_KRAJ].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.NazwaKraju = wiersz[Kolumny.MD_KRAJ_NAZWA].ToString();
                kontrahent.DomyslneMiejsceDostawy.KodPocztowy = wiersz[Kolumny.MD_KOD_POCZT] != DBNull.Value ? wiersz[Kolumny.MD_KOD_POCZT].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.Miejscowosc = wiersz[Kolumny.MD_MIEJSCOWOSC] != DBNull.Value ? wiersz[Kolumny.MD_MIEJSCOWOSC].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.NazwaFirmy = wiersz[Kolumny.MD_FIRMA] != DBNull.Value ? wiersz[Kolumny.MD_FIRMA].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.NazwaOdbiorcy = wiersz[Kolumny.MD_ODBIORCA] != DBNull.Value ? wiersz[Kolumny.MD_ODBIORCA].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.Telefon = wiersz[Kolumny.MD_TELEFON] != DBNull.Value ? wiersz[Kolumny.MD_TELEFON].ToString() : string.Empty;
                kontrahent.DomyslneMiejsceDostawy.UlicaNrDom = wiersz[Kolumny.MD_ULICA] != DBNull.Value ? wiersz[Kolumny.MD_ULICA].ToString() : string.Empty;
            }
            kontrahent.Nazwa = wiersz[Kolumny.KOH_NAZWA] != DBNull.Value ? wiersz[Kolumny.KOH_NAZWA].ToString() : string.Empty;
            kontrahent.NazwaPelna = wiersz[Kolumny.KOH_NAZWA_PELNA] != DBNull.Value ? wiersz[Kolumny.KOH_NAZWA_PELNA].ToString() : string.Empty;
            kontrahent.NIP = wiersz[Kolumny.KOH_NIP] != DBNull.Value ? wiersz[Kolumny.KOH_NIP].ToString() : string.Empty;
            return kontrahent;
        }
    }
}
