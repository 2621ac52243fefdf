using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Argumenty zdarzenia PropertyChanged tworzone raz dla każdej nazwy właściwości, której używają klasy tego zestawu.
    /// </summary>
    internal static class PrzesylkaPoleconaKrajowaTypeEventPropertyChangedArgs
    {
        internal static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        internal static readonly PropertyChangedEventArgs dlaOciemnialych = new PropertyChangedEventArgs("dlaOciemnialych");
        internal static readonly PropertyChangedEventArgs egzemplarzBiblioteczny = new PropertyChangedEventArgs("egzemplarzBiblioteczny");
        internal static readonly PropertyChangedEventArgs epo = new PropertyChangedEventArgs("epo");
        internal static readonly PropertyChangedEventArgs gabaryt = new PropertyChangedEventArgs("gabaryt");
        internal static readonly PropertyChangedEventArgs iloscPotwierdzenOdbioru = new PropertyChangedEventArgs("iloscPotwierdzenOdbioru");
        internal static readonly PropertyChangedEventArgs kategoria = new PropertyChangedEventArgs("kategoria");
        internal static readonly PropertyChangedEventArgs masa = new PropertyChangedEventArgs("masa");
        internal static readonly PropertyChangedEventArgs masaSpecified = new PropertyChangedEventArgs("masaSpecified");
        internal static readonly PropertyChangedEventArgs miejscowa = new PropertyChangedEventArgs("miejscowa");
        internal static readonly PropertyChangedEventArgs obszarMiasto = new PropertyChangedEventArgs("obszarMiasto");
        internal static readonly PropertyChangedEventArgs posteRestante = new PropertyChangedEventArgs("posteRestante");
    }
}
