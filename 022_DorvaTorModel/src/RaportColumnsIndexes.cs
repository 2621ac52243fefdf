using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class RaportColumnsIndexes
    {
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs Dostep = new PropertyChangedEventArgs("Dostep");
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs ZapytanieSql = new PropertyChangedEventArgs("ZapytanieSql");
    }
}
