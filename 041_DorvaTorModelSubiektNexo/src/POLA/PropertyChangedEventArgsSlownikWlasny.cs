using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsSlownikWlasny
    {
        public static readonly PropertyChangedEventArgs Zapytanie = new PropertyChangedEventArgs("Zapytanie");
    }
}
