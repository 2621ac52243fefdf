using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class RaportColumnsIndexes
    {
        internal static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        internal static readonly PropertyChangedEventArgs Dostep = new PropertyChangedEventArgs("Dostep");
        internal static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        internal static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        internal static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        internal static readonly PropertyChangedEventArgs ZapytanieSql = new PropertyChangedEventArgs("ZapytanieSql");
    }
}
