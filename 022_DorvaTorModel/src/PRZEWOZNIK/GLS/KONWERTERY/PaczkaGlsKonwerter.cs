/*
 * Builds a GLS sub-parcel from a package, carrying over only the weight, which passes through
 * Zaokraglanie.WGoreDoCalkowitej and is cast to decimal; no other package data is copied.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.UTILS;


namespace DorvaTor.Model.PRZEWOZNIK.GLS.KONWERTERY
{
    public class PaczkaGlsKonwerter
    {
        /// <summary>
        /// Its weight is rounded up, so 2.1 becomes 3.
        /// </summary>
        public static PodpaczkaGls Konwertuj(Opakowanie opakowanie)
        {
            return new PodpaczkaGls()
            {
                Waga = (decimal)(Zaokraglanie.WGoreDoCalkowitej(opakowanie.Waga))
            };
        }
    }
}
