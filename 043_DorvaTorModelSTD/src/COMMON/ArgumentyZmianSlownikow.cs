using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianSlownikow
    {
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs IdSlownika = new PropertyChangedEventArgs("IdSlownika");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
    }
}
