using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PrzesylkaZeZbioruEventPropertyChangedArgs
    {
        internal static readonly PropertyChangedEventArgs ZHistorii = new PropertyChangedEventArgs("ZHistorii");
        internal static readonly PropertyChangedEventArgs ZeZbioru = new PropertyChangedEventArgs("ZeZbioru");
    }
}
