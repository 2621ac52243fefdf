using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PropName
    {
        internal static readonly PropertyChangedEventArgs CzyDataNiestandardowa = new PropertyChangedEventArgs("CzyDataNiestandardowa");
        internal static readonly PropertyChangedEventArgs CzyKwotaNiestandardowa = new PropertyChangedEventArgs("CzyKwotaNiestandardowa");
        internal static readonly PropertyChangedEventArgs FormatDaty = new PropertyChangedEventArgs("FormatDaty");
        internal static readonly PropertyChangedEventArgs IdSzablonu = new PropertyChangedEventArgs("IdSzablonu");
        internal static readonly PropertyChangedEventArgs KulturaDaty = new PropertyChangedEventArgs("KulturaDaty");
        internal static readonly PropertyChangedEventArgs KulturaKwoty = new PropertyChangedEventArgs("KulturaKwoty");
        internal static readonly PropertyChangedEventArgs NazwaData = new PropertyChangedEventArgs("NazwaData");
        internal static readonly PropertyChangedEventArgs NazwaKwota = new PropertyChangedEventArgs("NazwaKwota");
        internal static readonly PropertyChangedEventArgs NazwaLp = new PropertyChangedEventArgs("NazwaLp");
        internal static readonly PropertyChangedEventArgs NazwaNumerListu = new PropertyChangedEventArgs("NazwaNumerListu");
        internal static readonly PropertyChangedEventArgs NazwaRef = new PropertyChangedEventArgs("NazwaRef");
        internal static readonly PropertyChangedEventArgs NazwaSzablonu = new PropertyChangedEventArgs("NazwaSzablonu");
    }
}
