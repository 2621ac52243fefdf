using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PrzypisanySkrotKlawiszowyProps
    {
        internal static readonly PropertyChangedEventArgs Funkcja = new PropertyChangedEventArgs("Funkcja");
        internal static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        internal static readonly PropertyChangedEventArgs NazwaSkrotu = new PropertyChangedEventArgs("NazwaSkrotu");
        internal static readonly PropertyChangedEventArgs OpisFunkcji = new PropertyChangedEventArgs("OpisFunkcji");
        internal static readonly PropertyChangedEventArgs OpisModulu = new PropertyChangedEventArgs("OpisModulu");
        internal static readonly PropertyChangedEventArgs Skrot = new PropertyChangedEventArgs("Skrot");
    }
}
