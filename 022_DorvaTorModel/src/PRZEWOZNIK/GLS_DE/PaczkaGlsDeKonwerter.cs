/*
 * Builds a GLS DE parcel from a packaging object, copying only its weight.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    public static class PaczkaGlsDeKonwerter
    {
        public static PaczkaGlsDe ZOpakowania(Opakowanie opakowanie)
        {
            // A null packaging yields null, not an empty parcel.
            if (opakowanie == null)
            {
                return null;
            }

            return new PaczkaGlsDe()
            {
                Waga = opakowanie.Waga
            };
        }
    }
}
