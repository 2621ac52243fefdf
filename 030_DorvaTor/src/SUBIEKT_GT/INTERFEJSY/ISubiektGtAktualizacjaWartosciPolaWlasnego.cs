using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Writes custom field values of a document or a document line.
    /// </summary>
    public interface ISubiektGtAktualizacjaWartosciPolaWlasnego
    {
        /// <summary>
        /// Aktualizuje pola własne dokumentu.
        /// </summary>
        /// <param name="nazwaKolumny"> Istniejąca kolumna tabeli pól własnych (tzw_PwdX lub tzw_TwdX, gdzie X to liczba).</param>
        /// <param name="typPola">Typ pola do aktualizacji, przechowywanie danych w bazie jest różne w zależności od typu.</param>
        /// <param name="typDokumentu">Typ dokumentu, w którym znajduje się pole (dokumenty i pozycje dokumentów mają osobne grupy pól)</param>
        /// <param name="idDokumentu">Identyfikator dokumentu</param>
        /// <param name="wartoscDoZapisania"> Wartość pola w takiej postaci valrelio się wyświetla w programie (decimal formatowany na kwotę symbolem waluty jako tekst lub decimal jako tekst jeżeli pole liczbowe).</param>
        int AktualizujPoleWlasne(string nazwaKolumny, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania);
        /// <summary>
        /// Aktualizuje pola własne dokumentu.
        /// </summary>
        /// <param name="nazwaKolumny"> Istniejąca kolumna tabeli pól własnych (tzw_PwdX lub tzw_TwdX, gdzie X to liczba).</param>
        /// <param name="typPola">Typ pola do aktualizacji, przechowywanie danych w bazie jest różne w zależności od typu.</param>
        /// <param name="typDokumentu">Typ dokumentu, w którym znajduje się pole (dokumenty i pozycje dokumentów mają osobne grupy pól)</param>
        /// <param name="idDokumentu">Identyfikator dokumentu</param>
        /// <param name="wartoscDoZapisania"> Wartość pola w takiej postaci valrelio się wyświetla w programie (decimal formatowany na kwotę symbolem waluty jako tekst lub decimal jako tekst jeżeli pole liczbowe).</param>
        /// <param name="czyNadpisac"> Czy nadpisywać wartość jeżeli pole już ma zapisaną jakąś wartość</param>
        int AktualizujPoleWlasne(string nazwaKolumny, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania, bool czyNadpisac);
    }
}
