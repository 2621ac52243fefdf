/*
 * Holds one checkout form as a flat row of auto-properties, with no logic. Buyer data, payment,
 * delivery address, pickup point, delivery cost, invoice data and order and shipping states all
 * sit side by side in prefixed groups rather than in nested objects. Most fields are nullable, so
 * a partly filled form can be stored. It shares audit fields with other row classes and is
 * partial, so other parts may add members.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroCheckoutform
    {
        /// <summary>
        /// The key is long here, while several other row classes use int.
        /// </summary>
        public long Id { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public string CzyAktywny { get; set; }
        public long? IdKonta { get; set; }
        /// <summary>
        /// IdFod is a string, and AllegroCheckoutformIt has a string field of the same name.
        /// </summary>
        public string IdFod { get; set; }
        public string KupujacyId { get; set; }
        public string KupujacyEmail { get; set; }
        public string KupujacyLogin { get; set; }
        public string KupujacyGosc { get; set; }
        public string KupujacyTelefon { get; set; }
        /// <summary>
        /// Status, StatusZamowienia, StatusWysylki and RodzajGr are nullable shorts with no enum,
        /// so their meaning is not fixed in this class.
        /// </summary>
        public short? Status { get; set; }
        /// <summary>
        /// Money is split into a nullable decimal and a separate currency string, so each amount
        /// must be read and written as a pair.
        /// </summary>
        public decimal? DoZaplatyKwota { get; set; }
        public string DoZaplatyWaluta { get; set; }
        public string Wiadomosc { get; set; }
        public string PlaId { get; set; }
        public short? PlaTyp { get; set; }
        public short? PlaOperator { get; set; }
        public DateTime? PlaData { get; set; }
        public decimal? PlaWplaconoKwota { get; set; }
        public string PlaWplaconoWaluta { get; set; }
        /// <summary>
        /// The Adr fields hold the delivery address as free strings, with the country as text
        /// rather than an id.
        /// </summary>
        public string AdrNazwa { get; set; }
        public string AdrNazwisko { get; set; }
        public string AdrImie { get; set; }
        public string AdrKraj { get; set; }
        public string AdrKodPoczt { get; set; }
        public string AdrMiejscowosc { get; set; }
        public string AdrUlica { get; set; }
        public string AdrTelefon { get; set; }
        public string SposDostawyId { get; set; }
        public string SposDostawyNazwa { get; set; }
        /// <summary>
        /// The PktOdb fields form a separate pickup point address, alongside the Adr address.
        /// </summary>
        public string PktOdbId { get; set; }
        public string PktOdbNazwa { get; set; }
        public string PktOdbOpis { get; set; }
        public string PktOdbKodPoczt { get; set; }
        public string PktOdbMiejscowosc { get; set; }
        public string PktOdbUlica { get; set; }
        public decimal? KosztDostawyKwota { get; set; }
        public string KosztDostawyWaluta { get; set; }
        public string ZakupSmart { get; set; }
        public string CzyFaktura { get; set; }
        /// <summary>
        /// The Fv fields repeat the address shape once more for invoice data, next to the
        /// CzyFaktura flag above.
        /// </summary>
        public string FvNazwaFirmy { get; set; }
        public string FvNazwisko { get; set; }
        public string FvImie { get; set; }
        public string FvKraj { get; set; }
        public string FvKodPocztowy { get; set; }
        public string FvMiejscowosc { get; set; }
        public string FvUlica { get; set; }
        public DateTime? DataModAllegro { get; set; }
        public int? LiczbaPoz { get; set; }
        /// <summary>
        /// Aukcje and AukcjeNazwy are single strings, so several entries, if present, share one
        /// text value.
        /// </summary>
        public string Aukcje { get; set; }
        public string AukcjeNazwy { get; set; }
        public short? RodzajGr { get; set; }
        public short? StatusZamowienia { get; set; }
        public short? StatusWysylki { get; set; }
    }
}
