using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyChangedArgsCache
    {
        public static readonly PropertyChangedEventArgs Informacja = new PropertyChangedEventArgs("Informacja");
        public static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        public static readonly PropertyChangedEventArgs Stala = new PropertyChangedEventArgs("Stala");
        public static readonly PropertyChangedEventArgs StalaWaga = new PropertyChangedEventArgs("StalaWaga");
        public static readonly PropertyChangedEventArgs Stale = new PropertyChangedEventArgs("Stale");
        public static readonly PropertyChangedEventArgs StaleKwota = new PropertyChangedEventArgs("StaleKwota");
        public static readonly PropertyChangedEventArgs ZTransakcji = new PropertyChangedEventArgs("ZTransakcji");
        public static readonly PropertyChangedEventArgs Zaznaczone = new PropertyChangedEventArgs("Zaznaczone");
        public static readonly PropertyChangedEventArgs ZwiekszajDoPobrania = new PropertyChangedEventArgs("ZwiekszajDoPobrania");
    }
}
