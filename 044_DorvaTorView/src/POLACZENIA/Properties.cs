using System.ComponentModel;

namespace DorvaTor.View.POLACZENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Properties
    {
        internal static readonly PropertyChangedEventArgs DostepneTypySerwera = new PropertyChangedEventArgs("DostepneTypySerwera");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
    }
}
