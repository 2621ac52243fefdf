using FirebirdSql.Data.FirebirdClient;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Returns FbCommand objects instead of results. The caller therefore decides when to execute
    /// them, can run them inside its own transaction, and is responsible for disposing them.
    /// </summary>
    public interface IHistoriaDodanieStatusuCmd
    {
        /// <summary>
        /// Metoda do dodania statusu wewnętrznego dla rekordu historii
        /// </summary>
        /// <param name="nowyStatus">Obiekt statusu</param>
        /// <returns>FbCommand o podanym zapytaniu</returns>
        /// <exception cref="System.Exception">Wyjątki w razie błędów połączenia</exception>
        FbCommand DodajStatusCmd(StatusWewnetrzny nowyStatus);
        /// <summary>
        /// Metoda do aktualizacji komentarza w statusie
        /// </summary>
        /// <param name="modStatus"></param>
        /// <returns>FbCommand o podanym zapytaniu</returns>
        FbCommand AktualizujStatusCmd(StatusWewnetrzny modStatus);
        /// <summary>
        /// Metoda wyszukujące statusy dla podanego obiektu
        /// </summary>
        /// <param name="idObiektu">Id obiektu</param>
        /// <param name="rodzObiektu">Rodzaj obiektu</param>
        /// <param name="wartosci">Lista wartosci słownikowych</param>
        /// <returns></returns>
        List<StatusWewnetrzny> PobierzStatusy(int idObiektu, RodzajObiektu rodzObiektu,List<WartoscSlownika> wartosci);
    }
}
