/*
 * Builds a cParcel from one parcel: reference copied, weight cast to float and always marked
 * specified, even when zero, and number left as an empty string.
 */
using DorvaTor.External.Gls.Ade2;
using DorvaTor.Model.PRZEWOZNIK.GLS;

namespace DorvaTor.External.Gls.KONWERTERY
{
    public class PodpaczkaGlsKonwerter
    {
        public static cParcel GetPaczka(PodpaczkaGls paczka)
        {
            return new cParcel
            {
                reference = paczka.Referencja,
                number = string.Empty,
                weight = (float) paczka.Waga,
                weightSpecified = true
            };
        }
    }
}
