using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class SkrotKlawiaturowyProps
    {
        internal static readonly PropertyChangedEventArgs Klawisz = new PropertyChangedEventArgs("Klawisz");
        internal static readonly PropertyChangedEventArgs Modyfikatory = new PropertyChangedEventArgs("Modyfikatory");
    }
}
