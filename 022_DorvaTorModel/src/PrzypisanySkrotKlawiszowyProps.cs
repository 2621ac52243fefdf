using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PrzypisanySkrotKlawiszowyProps
    {
        public static readonly PropertyChangedEventArgs Funkcja = new PropertyChangedEventArgs("Funkcja");
        public static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        public static readonly PropertyChangedEventArgs NazwaSkrotu = new PropertyChangedEventArgs("NazwaSkrotu");
        public static readonly PropertyChangedEventArgs OpisFunkcji = new PropertyChangedEventArgs("OpisFunkcji");
        public static readonly PropertyChangedEventArgs OpisModulu = new PropertyChangedEventArgs("OpisModulu");
        public static readonly PropertyChangedEventArgs Skrot = new PropertyChangedEventArgs("Skrot");
    }
}
