using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyChangeEventArgsObservable
    {
        public static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        public static readonly PropertyChangedEventArgs Modul = new PropertyChangedEventArgs("Modul");
        public static readonly PropertyChangedEventArgs NazwaDrukarki = new PropertyChangedEventArgs("NazwaDrukarki");
        public static readonly PropertyChangedEventArgs WysylajDoDrukarki = new PropertyChangedEventArgs("WysylajDoDrukarki");
    }
}
