using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs do obsługi procesu logowania/wylogowania użytkownika
    /// </summary>
    public interface ILogowanieUzytkownika
    {
        /// <summary>
        /// Metoda służy do pobierania informacji o użytkowniku
        /// </summary>
        /// <param name="login">Login</param>
        /// <returns>Obiekt użytkownika</returns>
        Uzytkownik PobierzUzytkownika(string login);
    }
}
