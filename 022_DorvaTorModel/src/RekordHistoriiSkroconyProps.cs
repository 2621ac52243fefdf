using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class RekordHistoriiSkroconyProps
    {
        internal static readonly PropertyChangedEventArgs DataEksportu = new PropertyChangedEventArgs("DataEksportu");
        internal static readonly PropertyChangedEventArgs DataZamkniecia = new PropertyChangedEventArgs("DataZamkniecia");
        internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        internal static readonly PropertyChangedEventArgs MetodaEksportu = new PropertyChangedEventArgs("MetodaEksportu");
        internal static readonly PropertyChangedEventArgs NumerListu = new PropertyChangedEventArgs("NumerListu");
        internal static readonly PropertyChangedEventArgs NumerZamkniecia = new PropertyChangedEventArgs("NumerZamkniecia");
        internal static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        internal static readonly PropertyChangedEventArgs StatusPrzekazaniaDoAllegro = new PropertyChangedEventArgs("StatusPrzekazaniaDoAllegro");
        internal static readonly PropertyChangedEventArgs StatusWewnetrzny = new PropertyChangedEventArgs("StatusWewnetrzny");
    }
}
