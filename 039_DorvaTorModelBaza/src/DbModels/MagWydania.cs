/*
 * A wide mutable record with no behaviour: a header with audit fields, sync fields, address parts,
 * money values and ten spare text slots. Unlike most records here, its creation and modification
 * timestamps and user ids are nullable. Priorytet, Stan and IdMagazynu are not nullable and read
 * as 0 when unset. Nothing here validates or links fields, so consistency rests on the code that
 * fills the record.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWydania
    {
        public long Id { get; set; }
        public short? Rodzaj { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataModyfikacji { get; set; }
        public int? IdUzytWpr { get; set; }
        public int? IdUzytMod { get; set; }
        /// <summary>
        /// The external document id and number are strings, so a source of any format fits and null
        /// means not given.
        /// </summary>
        public string IdDokExt { get; set; }
        public string IdZrodla { get; set; }
        public string NrDokExt { get; set; }
        public int Priorytet { get; set; }
        public short Stan { get; set; }
        public string SynchPms { get; set; }
        public DateTime? SynchData { get; set; }
        public string SynchInfo { get; set; }
        /// <summary>
        /// IdMagazynu (int) and Magazyn (text) are independent, so changing one does not update the
        /// other.
        /// </summary>
        public int IdMagazynu { get; set; }
        public string Magazyn { get; set; }
        public int? PrzypOperator { get; set; }
        public string Kategoria { get; set; }
        public string SposobDostawy { get; set; }
        public short? Wersja { get; set; }
        public DateTime? DataWystawienia { get; set; }
        public DateTime? DataRealizacji { get; set; }
        public string Kontrahent { get; set; }
        public string Referencja { get; set; }
        public decimal? Waga { get; set; }
        public int? IdScenariusza { get; set; }
        /// <summary>
        /// LiczbaPozycji, IloscTowaru and LiczbaStref are stored values, not computed here from
        /// item rows, so callers must keep them in step.
        /// </summary>
        public int? LiczbaPozycji { get; set; }
        public decimal? IloscTowaru { get; set; }
        public string Strefy { get; set; }
        public int? LiczbaStref { get; set; }
        public string OdbNazwa { get; set; }
        public string OdbImie { get; set; }
        public string OdbNazwisko { get; set; }
        public string OdbEmail { get; set; }
        public string OdbTelefon { get; set; }
        public string OdbKodKraju { get; set; }
        public string OdbKodPocztowy { get; set; }
        public string OdbMiasto { get; set; }
        public string OdbUlica { get; set; }
        public string OdbNrDom { get; set; }
        public string OdbNrLokal { get; set; }
        public string PunktOdbioru { get; set; }
        /// <summary>
        /// COD, Wartosc and Waluta are separate fields, and no currency conversion or rounding is
        /// applied here.
        /// </summary>
        public decimal? COD { get; set; }
        public decimal? Wartosc { get; set; }
        public string Waluta { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// PwTekst01 to PwTekst10 are ten interchangeable nullable strings with two-digit suffixes.
        /// Keep the padding when adding more so the names sort in order.
        /// </summary>
        public string PwTekst01 { get; set; }
        public string PwTekst02 { get; set; }
        public string PwTekst03 { get; set; }
        public string PwTekst04 { get; set; }
        public string PwTekst05 { get; set; }
        public string PwTekst06 { get; set; }
        public string PwTekst07 { get; set; }
        public string PwTekst08 { get; set; }
        public string PwTekst09 { get; set; }
        public string PwTekst10 { get; set; }
    }
}
