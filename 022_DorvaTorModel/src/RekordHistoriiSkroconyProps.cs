using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class RekordHistoriiSkroconyProps
    {
        public static readonly PropertyChangedEventArgs DataEksportu = new PropertyChangedEventArgs("DataEksportu");
        public static readonly PropertyChangedEventArgs DataZamkniecia = new PropertyChangedEventArgs("DataZamkniecia");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs MetodaEksportu = new PropertyChangedEventArgs("MetodaEksportu");
        public static readonly PropertyChangedEventArgs NumerListu = new PropertyChangedEventArgs("NumerListu");
        public static readonly PropertyChangedEventArgs NumerZamkniecia = new PropertyChangedEventArgs("NumerZamkniecia");
        public static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        public static readonly PropertyChangedEventArgs StatusPrzekazaniaDoAllegro = new PropertyChangedEventArgs("StatusPrzekazaniaDoAllegro");
        public static readonly PropertyChangedEventArgs StatusWewnetrzny = new PropertyChangedEventArgs("StatusWewnetrzny");
    }
}
