namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    /// <summary>
    /// Obiekt implementujący interfejs może być zapisany jako plik.
    /// </summary>
    public interface IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Zwraca nazwę pliku do którego przypisane są ustawienia systemowe, jeżeli nie ma nazwy pliku powinno zracac string.Empty lub null.
        /// Nie oznacza to jeszcze że plik został zapisany.
        /// </summary>
        /// <returns></returns>
        string GetNazwaPliku();
    }
}
