using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianUstawienAkcjiPoStatusie
    {
        public static readonly PropertyChangedEventArgs StatusMagazynowy = new PropertyChangedEventArgs("StatusMagazynowy");
        public static readonly PropertyChangedEventArgs UstawieniaAkcji = new PropertyChangedEventArgs("UstawieniaAkcji");
    }
}
