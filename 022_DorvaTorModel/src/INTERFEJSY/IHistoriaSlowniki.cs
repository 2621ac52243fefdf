using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI;
using System;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs do obsługi typów słowników systemowych
    /// </summary>
    public interface IHistoriaSlowniki
    {
        /// <summary>
        /// Metoda dodaje nową wartość słownikową do bazy
        /// </summary>
        /// <param name="nowaWartosc">Wartość do bazy danych</param>
        /// <returns>Identyfikator dodanej wartości</returns>
        int DodajWartoscSlownika(WartoscSlownika nowaWartosc);

        /// <summary>
        /// Metoda aktualizująca wartość słownikową w bazie.
        /// </summary>
        /// <param name="wartosc">Aktualizowana wartość</param>
        /// <returns>Prawda, gdy operacja się powiedzie</returns>
        bool AktualizujWartoscSlownikowa(WartoscSlownika wartosc);

        /// <summary>
        /// Metoda usuwająca wartość słownikową w bazie (ustawia datę dezaktywacji).
        /// </summary>
        /// <param name="idWartosci">Identyfikator wartości</param>
        /// <param name="data">Data deaktywacji</param>
        /// <param name="idUzytkownika">ID użytkownika</param>
        /// <returns>Prawda, gdy operacja się powiedzie</returns>
        bool UsunWartoscSlownikowa(int idWartosci, DateTime data, int idUzytkownika);

        /// <summary>
        /// Updates a simple dictionary as a whole and reports success as a bool.
        /// </summary>
        bool AktualizujSlownikProsty(SlownikProsty slownik);
    }
}
