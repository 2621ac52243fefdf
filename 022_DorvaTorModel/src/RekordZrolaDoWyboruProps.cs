using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class RekordZrolaDoWyboruProps
    {
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs RodzajZrodla = new PropertyChangedEventArgs("RodzajZrodla");
        public static readonly PropertyChangedEventArgs Zaznaczone = new PropertyChangedEventArgs("Zaznaczone");
    }
}
