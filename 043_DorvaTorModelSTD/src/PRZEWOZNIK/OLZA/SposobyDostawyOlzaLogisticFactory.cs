using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    public static class SposobyDostawyOlzaLogisticFactory
    {
        /// <summary>
        /// Reads the current profile's delivery methods on every call.
        /// </summary>
        public static SposobyDostawyOlzaLogistic Get(IBazaUstawien bazaUstawien)
        {
            return bazaUstawien.PobierzUstawienieAktualnegoProfilu<SposobyDostawyOlzaLogistic>(RodzajUstawienia.OlzaSposobyDostawy);
        }
    }
}
