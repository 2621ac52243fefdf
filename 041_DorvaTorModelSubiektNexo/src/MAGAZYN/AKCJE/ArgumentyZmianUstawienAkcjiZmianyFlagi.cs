using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianUstawienAkcjiZmianyFlagi
    {
        public static readonly PropertyChangedEventArgs FlagaDocelowa = new PropertyChangedEventArgs("FlagaDocelowa");
    }
}
