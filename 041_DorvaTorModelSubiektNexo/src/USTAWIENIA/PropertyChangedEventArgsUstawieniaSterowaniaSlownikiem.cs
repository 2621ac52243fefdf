using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsUstawieniaSterowaniaSlownikiem
    {
        public static readonly PropertyChangedEventArgs Mapowania = new PropertyChangedEventArgs("Mapowania");
        public static readonly PropertyChangedEventArgs Pola = new PropertyChangedEventArgs("Pola");
        public static readonly PropertyChangedEventArgs Slownik = new PropertyChangedEventArgs("Slownik");
    }
}
