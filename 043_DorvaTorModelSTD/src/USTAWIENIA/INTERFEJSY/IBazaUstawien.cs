using System.Collections.Generic;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IBazaUstawien
    {
        /// <summary>
        /// Database settings store; the overloads with a user id record who made the change and
        /// replace the obsolete ones.
        /// </summary>
        List<Ustawienie> PobierzUstawienia();
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ustawienie">Ustawienie do zapisania w bazie.</param>
        /// <returns></returns>
        [System.Obsolete("Używaj metody z podaniem id użytkownika")]
        bool AktualizujUstawienia(Ustawienie ustawienie);
        bool AktualizujUstawienia(Ustawienie ustawienie, int idUzytkownika);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ustawienia">Ustawienia do zapisania w bazie.</param>
        /// <returns></returns>
        [System.Obsolete("Używaj metody z podaniem id użytkownika")]
        bool AktualizujUstawienia(List<Ustawienie> ustawienia);
        /// <summary>
        /// Przypisanie Id użytkownika ustawieniom.
        /// </summary>
        /// <param name="ustawienia"></param>
        /// <param name="IdUzytkownika"></param>
        /// <returns></returns>
        bool AktualizujUstawienia(List<Ustawienie> ustawienia, int IdUzytkownika);
        /// <summary>
        /// Settings filtered by kind, profile or id; the stanowisko argument matters only for S2S
        /// GT.
        /// </summary>
        List<Ustawienie> PobierzUstawienia(RodzajUstawienia rodzaj);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="idProfilu"></param>
        /// <param name="idUzytkownika"></param>
        /// <param name="stanowisko">Tylko dla S2S GT.</param>
        /// <param name="rodzaj"></param>
        /// <returns></returns>
        Ustawienie PobierzUstawienie(int idProfilu, int idUzytkownika, string stanowisko, RodzajUstawienia rodzaj);
        Ustawienie PobierzUstawienie(int idUstawienia);
        List<Ustawienie> PobierzUstawienia(int idProfilu);
        Ustawienie PobierzUstawienie(int idProfilu, RodzajUstawienia rodzaj);

        /// <summary>
        /// The current-profile pair stores a serialized string and reads it back as T, which must
        /// have a parameterless constructor.
        /// </summary>
        bool AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia rodzaj, string zserializowaneUstawienia);
        T PobierzUstawienieAktualnegoProfilu<T>(RodzajUstawienia rodzaj) where T : new();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="idRekordu">ID rekordu w żądanej tabeli.</param>
        /// <param name="idUzytkownika"></param>
        /// <returns> True gdy POPRAWNIE usunięto z bazy</returns>
        bool UsunUstawienie(int idRekordu, int idUzytkownika);
    }
}
