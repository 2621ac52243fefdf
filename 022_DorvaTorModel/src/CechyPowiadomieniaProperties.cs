using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class CechyPowiadomieniaProperties
    {
        public static readonly PropertyChangedEventArgs CzyTylkoDlaPobraniowych = new PropertyChangedEventArgs("CzyTylkoDlaPobraniowych");
        public static readonly PropertyChangedEventArgs CzyTylkoZAdresemPunktuOdbioru = new PropertyChangedEventArgs("CzyTylkoZAdresemPunktuOdbioru");
        public static readonly PropertyChangedEventArgs GuidPowiadomienia = new PropertyChangedEventArgs("GuidPowiadomienia");
        public static readonly PropertyChangedEventArgs Mapowanie = new PropertyChangedEventArgs("Mapowanie");
        public static readonly PropertyChangedEventArgs NazwaKonfiguracji = new PropertyChangedEventArgs("NazwaKonfiguracji");
        public static readonly PropertyChangedEventArgs Tekst = new PropertyChangedEventArgs("Tekst");
        public static readonly PropertyChangedEventArgs TylkoDlaMetod = new PropertyChangedEventArgs("TylkoDlaMetod");
    }
}
