using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsPoleWlasneSubiektNexo
    {
        public static readonly PropertyChangedEventArgs NazwaKolumny = new PropertyChangedEventArgs("NazwaKolumny");
        public static readonly PropertyChangedEventArgs NazwaTabeli = new PropertyChangedEventArgs("NazwaTabeli");
        public static readonly PropertyChangedEventArgs NazwaTabeliOpis = new PropertyChangedEventArgs("NazwaTabeliOpis");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
    }
}
