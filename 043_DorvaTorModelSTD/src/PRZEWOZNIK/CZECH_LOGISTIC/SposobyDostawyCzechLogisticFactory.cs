using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    public static class SposobyDostawyCzechLogisticFactory
    {
        /// <summary>
        /// Reads the current profile's delivery methods on every call.
        /// </summary>
        public static SposobyDostawyCzechLogistic Get(IBazaUstawien bazaUstawien)
        {
            return bazaUstawien.PobierzUstawienieAktualnegoProfilu<SposobyDostawyCzechLogistic>(RodzajUstawienia.CzechLogisticSposobyDostawy);
        }
    }
}
