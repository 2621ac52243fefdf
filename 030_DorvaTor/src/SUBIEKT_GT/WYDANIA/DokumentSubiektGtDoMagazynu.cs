/*
 * Holds one document read from a database row and builds it in UtworzZRekordu, which copies each
 * named column of the DataRow into a property. Null columns become defaults: empty text, zero
 * amounts and ids, -1 status, DateTime.MinValue for the issue date and null for the realization
 * date. UtworzZRekordu also builds three address objects (main, contractor delivery and the
 * document's own delivery address) and reads the custom fields through a helper. TypDokumentu is
 * worked out once from Typ and PodTyp while reading. DokumentZeZrodlaSubiektGtKonwerter reads
 * these properties to build its output documents.
 */
using System;
using System.Data;
using System.Globalization;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// All properties have public setters. TypDokumentu is set once in UtworzZRekordu from Typ and
    /// PodTyp, so changing Typ or PodTyp later leaves it out of step.
    /// </summary>
    public class DokumentSubiektGtDoMagazynu : IDokumentZPolamiSlownikowymiDoUzupelnienia
    {
        public string Id { get; set; }
        public string Numer { get; set; }
        public int Typ { get; set; }
        public int PodTyp { get; set; }
        public TypDokumentuSubiektGT TypDokumentu { get; set; }
        /// <summary>
        /// Evaluated on every read, so it follows any later change to TypDokumentu.
        /// </summary>
        public bool CzyHandlowy => TypDokumentuSubiektGtHelpers.CzyHandlowy(TypDokumentu);
        /// <summary>
        /// UtworzZRekordu sets this to -1 when the DOK_STATUS column is null.
        /// </summary>
        public int StatusDokumentu { get; set; }
        public int IdMagazynu { get; set; }
        public string SymbolMagazynu { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime? DataRealizacji { get; set; }
        public string Kontrahent { get; set; }
        public int IdOdbiorcy { get; set; }
        public string Kategoria { get; set; }
        public string Uwagi { get; set; }
        public decimal WartoscBrutto { get; set; }
        public string Waluta { get; set; }
        /// <summary>
        /// IdKredytu and IdKarty are 0, and both amounts are zero, when their columns are null.
        /// GetKwotaPobrania in the converter compares these ids with configured id lists.
        /// </summary>
        public int IdKredytu { get; set; }
        public decimal KwotaKredytu { get; set; }
        public int IdKarty { get; set; }
        public decimal KwotaKarty { get; set; }
        public PolaWlasneSubiektGt PolaWlasne { get; set; }
        public string Podtytul { get; set; }
        public string NumerOryginalu { get; set; }
        public AdresSubiektGt AdresGlowny { get; set; }
        public AdresSubiektGt AdresDostawy { get; set; }
        /// <summary>
        /// This is the address stored on the document itself. It is the only one of the three
        /// addresses that gets a Telefon, and the converter gives it first priority.
        /// </summary>
        public AdresSubiektGt AdresDostawyDokumentu { get; set; }
        public string EmailKontrahenta { get; set; }
        public string TelefonKontrahenta { get; set; }
        //kontrahent
        public string SymbolKontrahenta { get; set; }
        public string ImieKontrahenta { get; set; }
        public string NazwiskoKontrahenta { get; set; }
        public bool CzyKontrahentOsoba { get; set; }
        /// <summary>
        /// False both when the column is null and when it converts to false.
        /// </summary>
        public bool CzyAdresDostawy { get; set; }

        /// <summary>
        /// True for a ZK in any status other than 8, including the -1 given to a null status. For
        /// example, ZK with status 5 gives true, and ZK with status 8 gives false.
        /// </summary>
        public bool CzyZkNiezrealizowane()
        {
            if (TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentu != 8)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Complements CzyZkNiezrealizowane, but only for ZK. For any other type both methods
        /// return false.
        /// </summary>
        public bool CzyZkZrealizowane()
        {
            if (TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentu == 8)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The row must contain every column named here, or the indexer throws. DOK_TYP, DOK_PODTYP
        /// and MAGAZYN_ID are converted without a null check, so a null in them throws. Text
        /// columns read as DBNull become empty strings through ToString. kultura is used only for
        /// the two dates.
        /// </summary>
        public static DokumentSubiektGtDoMagazynu UtworzZRekordu(DataRow dr, CultureInfo kultura)
        {
            var dokumentSubiektGt = new DokumentSubiektGtDoMagazynu();

            dokumentSubiektGt.Id = dr["DOK_ID"].ToString();
            dokumentSubiektGt.Numer = dr["DOK_NR_PELNY"].ToString();
            dokumentSubiektGt.Typ = Convert.ToInt32(dr["DOK_TYP"]);
            dokumentSubiektGt.PodTyp = Convert.ToInt32(dr["DOK_PODTYP"]);
            // Must run after Typ and PodTyp are assigned, because it reads them from the object.
            dokumentSubiektGt.TypDokumentu = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(dokumentSubiektGt.Typ, dokumentSubiektGt.PodTyp);
            dokumentSubiektGt.StatusDokumentu = dr["DOK_STATUS"] != DBNull.Value ? Convert.ToInt32(dr["DOK_STATUS"]) : -1;
            dokumentSubiektGt.IdMagazynu = Convert.ToInt32(dr["MAGAZYN_ID"]);
            dokumentSubiektGt.SymbolMagazynu = dr["MAGAZYN_SYMBOL"].ToString();
            dokumentSubiektGt.Podtytul = dr["DOK_PODTYTUL"].ToString();
            dokumentSubiektGt.NumerOryginalu = dr["DOK_NR_PELNY_ORYG"].ToString();
            // The value is turned into text and then parsed, both with kultura.
            // A missing date becomes DateTime.MinValue rather than null.
            dokumentSubiektGt.DataWystawienia = dr["DOK_DATA_WYST"] != DBNull.Value
                ? DateTime.Parse(Convert.ToString(dr["DOK_DATA_WYST"], kultura), kultura)
                : DateTime.MinValue;
            // Unlike the issue date, a missing realization date stays null.
            dokumentSubiektGt.DataRealizacji = dr["DOK_DATA_REALIZACJI"] != DBNull.Value
                ? DateTime.Parse(Convert.ToString(dr["DOK_DATA_REALIZACJI"], kultura), kultura)
                : (DateTime?)null;
            dokumentSubiektGt.Kontrahent = dr["KOH_NAZWA_GLOWNA"].ToString();
            dokumentSubiektGt.Kategoria = dr["DOK_KATEGORIA"].ToString();
            dokumentSubiektGt.Uwagi = dr["UWAGI"].ToString();
            dokumentSubiektGt.Waluta = dr["DOK_WALUTA"].ToString();
            dokumentSubiektGt.WartoscBrutto = dr["DOK_WART_BRUTTO"] != DBNull.Value
                ? Convert.ToDecimal(dr["DOK_WART_BRUTTO"])
                : decimal.Zero;
            dokumentSubiektGt.KwotaKredytu = dr["KREDYT_KWOTA"] != DBNull.Value
                ? Convert.ToDecimal(dr["KREDYT_KWOTA"])
                : decimal.Zero;
            dokumentSubiektGt.IdKredytu = dr["KREDYT_ID"] != DBNull.Value
                ? Convert.ToInt32(dr["KREDYT_ID"])
                : 0;
            dokumentSubiektGt.KwotaKarty = dr["DOK_KW_KARTA"] != DBNull.Value
                ? Convert.ToDecimal(dr["DOK_KW_KARTA"])
                : decimal.Zero;
            dokumentSubiektGt.IdKarty = dr["DOK_KARTA_ID"] != DBNull.Value
                ? Convert.ToInt32(dr["DOK_KARTA_ID"])
                : 0;

            // The custom text, dictionary and numeric fields are read from the same row by a
            // separate helper.
            dokumentSubiektGt.PolaWlasne = DataRowDoDokumentSubiektGt.GetPolaWlasne(dr);
            dokumentSubiektGt.AdresGlowny = new AdresSubiektGt
            {
                Typ = TypAdresuSubiektGT.Glowny,
                Nazwa = dr["ADR_GL_NAZWA"].ToString(),
                NazwaPelna = dr["ADR_GL_NAZWA_PELNAL"].ToString(),
                KodKraju = dr["ADR_GL_PANSTWO"].ToString(),
                KodPocztowy = dr["ADR_GL_KOD_POCZTOWY"].ToString(),
                Miasto = dr["ADR_GL_MIASTO"].ToString(),
                Ulica = dr["ADR_GL_ULICA"].ToString(),
                NumerDomu = dr["ADR_GL_DOM"].ToString(),
                NumerLokalu = dr["ADR_GL_LOKAL"].ToString()
            };
            dokumentSubiektGt.TelefonKontrahenta = dr["KOH_TELEFON"].ToString();
            dokumentSubiektGt.ImieKontrahenta = dr["KOH_IMIE"].ToString();
            dokumentSubiektGt.NazwiskoKontrahenta = dr["KOH_NAZWISKO"].ToString();
            dokumentSubiektGt.SymbolKontrahenta = dr["KOH_SYMBOL"].ToString();
            dokumentSubiektGt.EmailKontrahenta = dr["KOH_EMAIL"].ToString();
            // Both flags are false when the column is null. Otherwise Convert.ToBoolean decides,
            // so 0 gives false and any other number gives true.
            dokumentSubiektGt.CzyAdresDostawy = dr["KOH_ADRES_DOSTAWY"] != DBNull.Value && Convert.ToBoolean(dr["KOH_ADRES_DOSTAWY"]);
            dokumentSubiektGt.CzyKontrahentOsoba = dr["KOH_CZY_OSOBA"] != DBNull.Value && Convert.ToBoolean(dr["KOH_CZY_OSOBA"]);
            // Column names come from Kdb constants. NazwaPelna is not filled here, and Telefon is
            // filled only for this address.
            dokumentSubiektGt.AdresDostawyDokumentu = new AdresSubiektGt
            {
                Typ = TypAdresuSubiektGT.WybranejDostawy,
                Nazwa = dr[Kdb.DOK_ADRH_NAZWA].ToString(),
                KodKraju = dr[Kdb.DOK_ADRH_KRAJ_KOD].ToString(),
                KodPocztowy = dr[Kdb.DOK_ADRH_KOD].ToString(),
                Miasto = dr[Kdb.DOK_ADRH_MIASTO].ToString(),
                Ulica = dr[Kdb.DOK_ADRH_ULICA].ToString(),
                NumerDomu = dr[Kdb.DOK_ADRH_NR_DOM].ToString(),
                NumerLokalu = dr[Kdb.DOK_ADRH_NR_LOKAL].ToString(),
                Telefon = dr[Kdb.DOK_ADRH_TELEFON].ToString(),
            };

            // The contractor's delivery address, built without Telefon or NazwaPelna. The
            // converter prefers it over the main address and ranks it below the document's own
            // delivery address.
            dokumentSubiektGt.AdresDostawy = new AdresSubiektGt()
            {
                Typ = TypAdresuSubiektGT.Dostawy,
                Nazwa = dr["ADR_DOST_NAZWA"].ToString(),
                KodKraju = dr["ADR_DOST_PANSTWO"].ToString(),
                KodPocztowy = dr["ADR_DOST_KOD_POCZTOWY"].ToString(),
                Miasto = dr["ADR_DOST_MIASTO"].ToString(),
                Ulica = dr["ADR_DOST_ULICA"].ToString(),
                NumerDomu = dr["ADR_DOST_DOM"].ToString(),
                NumerLokalu = dr["ADR_DOST_LOKAL"].ToString()
            };
            return dokumentSubiektGt;
        }
    }
}
