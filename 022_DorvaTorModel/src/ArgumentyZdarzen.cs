using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZdarzen
    {
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Stawki = new PropertyChangedEventArgs("Stawki");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs Wartosci = new PropertyChangedEventArgs("Wartosci");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
    }
}
