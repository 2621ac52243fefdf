using System.IO;

namespace DorvaTor.Model.BIBLIOTEKA.INTERFEJSY
{
    /// <summary>
    /// Archive in a shared directory. UmiescPlik places a file there, and WyszukajPlik finds it
    /// again by archive name, searching subdirectories as well.
    /// </summary>
    public interface ILokalneArchiwum
    {
        /// <summary>
        /// Metoda umieszczajaca plik w katalogu ogolnodostepnym
        /// </summary>
        /// <param name="fi">Obiekt FileInfo pliku źródłowego</param>
        /// <returns></returns>
        string UmiescPlik(FileInfo fi);
        /// <summary>
        /// Metoda szukajaca pliku w podkatalogach katalogu ogolnodostepnego
        /// </summary>
        /// <param name="wybranyPlikNazwaWArchiwum">plik wybrany w oknie dialogowym</param>
        /// <returns></returns>
        FileInfo WyszukajPlik(string wybranyPlikNazwaWArchiwum);
    }
}
