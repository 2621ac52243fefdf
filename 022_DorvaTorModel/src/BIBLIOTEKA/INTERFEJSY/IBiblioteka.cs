using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.BIBLIOTEKA.INTERFEJSY
{
    /// <summary>
    /// Document library store. The two failure markers differ: every DodajDokument overload signals
    /// failure with -1, while DodajPlik signals it with 0. A caller checking for a single sentinel
    /// will therefore miss one of the cases. A document can be registered alone, with a file
    /// record, or with a file and its bytes. When the bytes are omitted, the file is located by its
    /// path. UsunPlik and UsunZawartosc take the same arguments but remove different things, and
    /// both need the acting user's id.
    /// </summary>
    public interface IBiblioteka
    {
        /// <summary>
        /// Metoda do rejestracji nowego dokumentu w bibliotece
        /// </summary>
        /// <param name="nowy">Obiekt dokumentu</param>
        /// <returns>Jeśli powstanie poprawny dokument to Id nowego dokumentu z BIBLIOTEKA , -1 oznacz błąd</returns>
        int DodajDokument(DokumentBiblioteki nowy);
        /// <summary>
        /// Metoda do rejestracji nowego dokumentu w bibliotece
        /// </summary>
        /// <param name="nowy">Obiekt dokumentu</param>
        /// <param name="plik">Obiekt pliku zalacznikowego</param>
        /// <returns>Jeśli powstanie poprawny dokument to Id nowego dokumentu z BIBLIOTEKA , -1 oznacz błąd</returns>
        int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik);
        /// <summary>
        /// Metoda do rejestracji nowego dokumentu w bibliotece
        /// </summary>
        /// <param name="nowy">Obiekt dokumentu</param>
        /// <param name="plik">Obiekt pliku zalacznikowego</param>
        /// <param name="zawartosc">Tablica bajtów z zawartoscia pliku, opcjonalne , jeśli nie podano jest wykrywana sciezka do pliku co jego lokalizacje</param>
        /// <returns>Jeśli powstanie poprawny dokument to Id nowego dokumentu z BIBLIOTEKA , -1 oznacz błąd</returns>
        int DodajDokument(DokumentBiblioteki nowy, PlikBiblioteki plik, byte[] zawartosc);
        /// <summary>
        /// Metoda umożlwiajaca aktualizację opisu w rekordzie biblioteki
        /// </summary>
        /// <param name="edytowany">Obiekt dokumentu z aktualizacja opisu</param>
        /// <returns>True jeśli poprawnie zapisano w bibliotece</returns>
        bool AktualizujDokument ( DokumentBiblioteki edytowany );
        /// <summary>
        /// Metoda umożlwiajaca dodanie nowego pliku
        /// </summary>
        /// <param name="plik">Obiekt dokumentu</param>
        /// <param name="zawartosc">Zawartosc pliku w tablicy bajtow</param>
        /// <returns>Zwraca Id zapisanego pliku lub 0 w przypadku niepowodzenia</returns>
        int DodajPlik(PlikBiblioteki plik, byte[] zawartosc);
        /// <summary>
        /// Metoda umożlwiajaca usuniecie pliku
        /// </summary>
        /// <param name="idPliku">Id pliku do usuniecia</param>
        /// <param name="idUzytkownika">Id usera realizujacego operacje</param>
        /// <returns>True jeśli operacja zakończona powodzeniem</returns>
        bool UsunPlik(int idPliku, int idUzytkownika);
        /// <summary>
        /// Metoda umożlwiajaca usuniecie zawartości  pliku
        /// </summary>
        /// <param name="idPliku">Id pliku do usuniecia</param>
        /// <param name="idUzytkownika">Id usera realizujacego operacje</param>
        /// <returns>True jeśli operacja zakończona powodzeniem</returns>
        bool UsunZawartosc(int idPliku, int idUzytkownika);
        /// <summary>
        /// Metoda do pobierania zawartości pliku na podstawie jego Id.
        /// </summary>
        /// <param name="idPliku">Id pliku którego zawartosc chcemy pobrac</param>
        /// <returns>Zawartosc pliku w tablicy bajtow</returns>
        byte[] PobierzZawartosc( int idPliku );

        /// <summary>
        /// Returns the document kinds as dictionary values.
        /// </summary>
        List<WartoscSlownika> GetRodzaje();
    }
}
