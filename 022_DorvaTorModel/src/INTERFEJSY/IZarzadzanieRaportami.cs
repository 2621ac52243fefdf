using DorvaTor.Model.RAPORTY;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs do zarządzania raportami
    /// </summary>
    public interface IZarzadzanieRaportami
    {
        /// <summary>
        /// Metoda do dodawania nowego raportu do bazy danych. 
        /// </summary>
        /// <param name="nowyRaport">Raport do bazy danych</param>
        /// <returns>Jeżeli powiedzie się - identyfikator nowego raportu</returns>
        int DodajRaport(Raport nowyRaport);

        /// <summary>
        /// Metoda służąca do aktualizowania raportu w bazie danych
        /// </summary>
        /// <param name="edytowanyRaport">Raport do aktualizacji</param>
        /// <returns>Prawda, gdy operacja się powiedzie</returns>
        bool AktualizujRaport(Raport edytowanyRaport);

        /// <summary>
        /// Metoda służąca do usuwania raportu z bazy danych
        /// </summary>
        /// <param name="idRaportu">Identyfikator raportu, który chcemy usunąć z bazy danych</param>
        /// <param name="idUzytkownika">Identyfikator użytkownika</param>
        /// <returns>Prawda, gdy operacja się powiedzie</returns>
        bool UsunRaport(int idRaportu, int idUzytkownika);
    }
}
