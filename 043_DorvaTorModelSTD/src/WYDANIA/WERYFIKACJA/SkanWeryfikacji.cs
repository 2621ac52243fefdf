using DorvaTor.ModelSTD.WYDANIA.TOWARY;

namespace DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA
{
    /// <summary>
    /// Jeden zeskanowany kod w weryfikacji z ilościami i rozpoznanym towarem.
    /// </summary>
    public class SkanWeryfikacji
    {
        public long Id { get; set; }
        public long IdWeryfikacji { get; set; }
        public string ZeskanowanyKod { get; set; }
        public int IdOperatora { get; set; }
        public decimal WpisanaIlosc { get; set; }
        public decimal IloscWKodzie { get; set; }
        public decimal IloscWyliczona { get; set; }
        public DaneTowaru Towar { get; set; }

        /// <summary>
        /// Kod jest rozpoznany, gdy przypisano do niego towar z identyfikatorem.
        /// </summary>
        public bool CzyRozpoznany()
        {
            return !string.IsNullOrEmpty(Towar?.Id);
        }
    }
}
