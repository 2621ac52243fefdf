namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    /// <summary>
    /// Dostęp do ustawień w postaci plików XML (na tej samej maszynie co program) lub po API.
    /// </summary>
    public interface IBazaUstawienPlikowych
    {
        /// <summary>
        /// Sprawdza czy pliki istnieje (dla XML lokalnie na dysku, dla zewnętrznego sprawdzenie na serwerze).
        /// </summary>
        /// <param name="nazwaPlikuUstawien"></param>
        /// <returns></returns>
        bool CzyIstnieje(string nazwaPlikuUstawien);
        /// <summary>
        /// Zwraca podane ustawienia. Jeżeli pilki nie istnieje to zwraca domyślną instancję obiektu ustawień.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nazwaPliku"></param>
        /// <returns></returns>
        T ZPliku<T>(string nazwaPliku) where T : new();
        /// <summary>
        /// Zapisuje ustawienia do pliku XML lub po API.
        /// </summary>
        /// <param name="ustawienia"></param>
        void DoPliku(IUstawienieZapisywalneDoPliku ustawienia);
    }
}
