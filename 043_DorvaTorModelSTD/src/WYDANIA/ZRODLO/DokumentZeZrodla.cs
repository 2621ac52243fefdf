/*
 * Header of a document as read from a source system before it is stored; Id and Numer are the
 * source's values, and saved documents are matched to it by Id.
 */
using System;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Nagłówek dokumentu pobranego ze źródła. Id i Numer są identyfikatorami w źródle.
    /// </summary>
    public class DokumentZeZrodla
    {
        /// <summary>
        /// Recipient and extra fields start as new empty objects, so a header filled only from
        /// plain columns still has both non-null.
        /// </summary>
        public DokumentZeZrodla()
        {
            Odbiorca = new Adres();
            PolaDodatkowe = new PolaDodatkoweWydania();
        }

        public string Id { get; set; }
        public string Numer { get; set; }
        public int IdMagazynu { get; set; }
        public string SymbolMagazynu { get; set; }
        public int Priorytet { get; set; }
        public string Kategoria { get; set; }
        public string SposobDostawy { get; set; }
        /// <summary>
        /// Not nullable: the row converter stores DateTime.MinValue when the source gives no issue
        /// date.
        /// </summary>
        public DateTime DataWystawienia { get; set; }
        /// <summary>
        /// Null when the source gives no completion date.
        /// </summary>
        public DateTime? DataRealizacji { get; set; }
        public string Kontrahent { get; set; }
        public string Referencja { get; set; }
        public string Uwagi { get; set; }
        public decimal WartoscBrutto { get; set; }
        public string Waluta { get; set; }
        public decimal KwotaPobrania { get; set; }
        public string PunktOdbioru { get; set; }
        public Adres Odbiorca { get; set; }
        public PolaDodatkoweWydania PolaDodatkowe { get; set; }
    }
}
