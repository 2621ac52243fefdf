/*
 * Header of one verification an operator carries out on a document or carrier, naming the object's
 * kind, id and number and the verification status.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA
{
    /// <summary>
    /// Nagłówek weryfikacji obiektu (dokumentu, nośnika) przez operatora.
    /// </summary>
    public class NaglowekWeryfikacji
    {
        public long Id { get; set; }
        public RodzajWeryfikowanegoObiektu RodzajObiektu { get; set; }
        /// <summary>
        /// The checked object's id is kept as text, while the header's own Id is numeric.
        /// </summary>
        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public int IdOperatora { get; set; }
        public StatusWeryfikacjiObiektu Status { get; set; }
    }
}
