/*
 * Holds one line of a document: it links to the document by IdDokumentu and RodzajDokumentu, and
 * carries article, variant, unit, quantity and descriptive data. Its auto-properties raise no
 * change notifications, and the class is not marked Serializable, unlike DokumentWfMag.
 */
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.WFMAG.MODEL.DOKUMENTY
{
    public class PozycjaDokumentuWfMag
    {
        public int Id { get; set; }
        public int IdDokumentu { get; set; }
        public RodzajDokumentuWfMag RodzajDokumentu { get; set; }
        public int IdArtykulu { get; set; }
        public int IdWariantu { get; set; }
        /// <summary>
        /// The line's unit and conversion factor (PrzelicznikPozycji, JednostkaPozycji) are kept
        /// separately from the article's own unit and factor (JednostkaArtykulu,
        /// PrzelicznikArtykulu).
        /// </summary>
        public decimal PrzelicznikPozycji { get; set; }
        public string JednostkaPozycji { get; set; }
        public int TypPozycji { get; set; }
        public string OpisPozycji { get; set; }
        public decimal Zamowiono { get; set; }
        public int IdJednostkiArtykulu { get; set; }
        public string NazwaArtykulu { get; set; }
        public string IndeksKatalogowy { get; set; }
        public RodzajTowaruWfMag RodzajArtykulu { get; set; }
        public string KodKreskowy { get; set; }
        public string LokalizacjaArtykulu { get; set; }
        public string OpisArtykulu { get; set; }
        public string Uwagi { get; set; }
        public string JednostkaArtykulu { get; set; }
        public decimal PrzelicznikArtykulu { get; set; }
    }
}
