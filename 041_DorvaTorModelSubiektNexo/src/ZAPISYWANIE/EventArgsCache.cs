using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class EventArgsCache
    {
        public static readonly PropertyChangedEventArgs PolaDokumentow = new PropertyChangedEventArgs("PolaDokumentow");
        public static readonly PropertyChangedEventArgs Prefix = new PropertyChangedEventArgs("Prefix");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs Sufix = new PropertyChangedEventArgs("Sufix");
    }
}
