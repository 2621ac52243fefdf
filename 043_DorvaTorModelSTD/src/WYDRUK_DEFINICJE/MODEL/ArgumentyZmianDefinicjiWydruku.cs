using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianDefinicjiWydruku
    {
        public static readonly PropertyChangedEventArgs Format = new PropertyChangedEventArgs("Format");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdRaportu = new PropertyChangedEventArgs("IdRaportu");
        public static readonly PropertyChangedEventArgs Kontekst = new PropertyChangedEventArgs("Kontekst");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Raport = new PropertyChangedEventArgs("Raport");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs Zrodlo = new PropertyChangedEventArgs("Zrodlo");
    }
}
