/*
 * Holds one component definition that the dekompletacja split consumes. IdSkladnika becomes the
 * component row's product id, Przelicznik multiplies the source base quantity, Jm sets its unit,
 * and a positive comparative converter divides that quantity.
 */
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    /// <summary>
    /// Komponent towaru
    /// </summary>
    public class SkladnikSubiektGt
    {
        #region Konstruktor
        public SkladnikSubiektGt() : base()
        {
        }
        #endregion
        #region Właściwości
        public long IdRekordu { get; set; }

        public long IdKompletu { get; set; }

        /// <summary>
        /// ID srtk. z tab. tw_IdSt
        /// </summary>
        public long IdSkladnika { get; set; }

        public decimal Przelicznik { get; set; }

        public string Jm { get; set; }

        /// <summary>
        /// The component split uses this value only when it is greater than 0; otherwise the
        /// comparative quantity falls back to the base quantity and Jm.
        /// </summary>
        public decimal PrzelicznikJmPorownawcze { get; set; }

        public string JmPorownawcza { get; set; }
        #endregion
    }
}
