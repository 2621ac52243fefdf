using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.TOWARY.ENUMS
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsRodzajAsortymentuSubiektNexo
    {
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Symbol = new PropertyChangedEventArgs("Symbol");
    }
}
