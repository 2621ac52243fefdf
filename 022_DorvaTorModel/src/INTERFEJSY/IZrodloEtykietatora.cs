using System.Data;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs do zarządzania etykietatorem
    /// </summary>
    public interface IZrodloEtykietatora
    {
        /// <summary>
        /// Wykonuje zapytanie select.
        /// </summary>
        /// <param name="select">Zapytanie select.</param>
        /// <returns>Zwrócone rekordy.</returns>
        DataTable PobierzRekordy(string select);

        /// <summary>
        /// Wykonuje transakcję na bazie (wiele instrukcji w jednej odwołanie do bazy)
        /// </summary>
        /// <param name="kwerendy">Zapytania do wykonania / transakcja.</param>
        /// <returns>Ilość zmienionych rekordów.</returns>
        int WykonajTransakcje(System.Collections.Generic.List<string> kwerendy);

        /// <summary>
        /// Escapes text before it is put into SQL text passed to PobierzRekordy or
        /// WykonajTransakcje.
        /// </summary>
        string Escape(string tekst);
    }
}
