/*
 * Holds one account's settings: organisation id, token, sender data, locker choices and the
 * LiczbaOdpytan and CzasMiedzyOdpytaniami values. The constructor gives every new account a
 * non-null Nadawca, LiczbaOdpytan 20 and CzasMiedzyOdpytaniami 1.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class KontoInPostShipX : KontoDostepoweBase, IKontoDostepowe
    {
        public KontoInPostShipX()
        {
            Nadawca = new KontrahentInPostShipX();
            LiczbaOdpytan = 20;
            CzasMiedzyOdpytaniami = 1;
        }

        public string IdOrganizacji { get; set; }
        public string Token { get; set; }
        public KontrahentInPostShipX Nadawca { get; set; }
        public string PaczkomatNadawczy { get; set; }
        public bool NadanieWPaczkomacie { get; set; }
        public int LiczbaOdpytan { get; set; }
        public int CzasMiedzyOdpytaniami { get; set; }
        public bool SprawdzajCzyOdbiorcaMaMailZAllegroAllegroPaczkomaty { get; set; }
        public bool SprawdzajCzyOdbiorcaMaMailZAllegroPaczkomaty { get; set; }
    }
}
