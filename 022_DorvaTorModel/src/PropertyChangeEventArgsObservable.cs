using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropertyChangeEventArgsObservable
    {
        internal static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        internal static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        internal static readonly PropertyChangedEventArgs NazwaDrukarki = new PropertyChangedEventArgs("NazwaDrukarki");
        internal static readonly PropertyChangedEventArgs WysylajDoDrukarki = new PropertyChangedEventArgs("WysylajDoDrukarki");
    }
}
