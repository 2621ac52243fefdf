using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianPol
    {
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
    }
}
