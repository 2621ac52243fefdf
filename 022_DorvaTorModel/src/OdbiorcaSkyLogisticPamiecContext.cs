using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class OdbiorcaSkyLogisticPamiecContext
    {
        public static readonly PropertyChangedEventArgs IdOddzialu = new PropertyChangedEventArgs("IdOddzialu");
        public static readonly PropertyChangedEventArgs IdRegionu = new PropertyChangedEventArgs("IdRegionu");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs RefOddzialu = new PropertyChangedEventArgs("RefOddzialu");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
    }
}
