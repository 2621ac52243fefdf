/*
 * A returned file: its bytes, kind, package number and identifier, and optional rescaling sizes.
 * CzySkalowanieObrazka is true only when sizes are set and both are positive.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class ZwroconaEtykieta
    {
        public byte[] Zawartosc { get; set; }

        public RodzajPlikuEtykiety Rodzaj { get; set; }


        public string NumerPaczki { get; set; }
        public string IdentyfikatorPaczki { get; set; }


        public RozmiarySkalowania PrzeskalujObrazek { get; set; }


        public bool CzySkalowanieObrazka()
        {
            return PrzeskalujObrazek != null && PrzeskalujObrazek.CzyUzupelnioneWymiary();
        }
    }
}
