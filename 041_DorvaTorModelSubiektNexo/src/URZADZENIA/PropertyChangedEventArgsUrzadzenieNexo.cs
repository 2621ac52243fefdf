using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.URZADZENIA
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class PropertyChangedEventArgsUrzadzenieNexo
    {
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs Model = new PropertyChangedEventArgs("Model");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
    }
}
