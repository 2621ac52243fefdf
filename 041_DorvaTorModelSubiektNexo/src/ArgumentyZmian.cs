/*
 * Each field is created once, when the class is first used, and passed to PropertyChanged in place
 * of a new event args object. The args carry only the name; a listener reads the new value from
 * the sender.
 */
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmian
    {
        /// <summary>
        /// Atrybuty and NazwyAtrybutow are separate names, so raising one does not notify a
        /// listener bound to the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs Atrybuty = new PropertyChangedEventArgs("Atrybuty");
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        /// <summary>
        /// Id and Nazwa also appear in other such classes of the program. Each class has its own
        /// instance, and any of them carries the same name.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        /// <summary>
        /// The string must equal the property name exactly, letter case included; a mismatch leaves
        /// listeners that filter by name unnotified.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdAdresu = new PropertyChangedEventArgs("IdAdresu");
        public static readonly PropertyChangedEventArgs KodPanstwa = new PropertyChangedEventArgs("KodPanstwa");
        public static readonly PropertyChangedEventArgs KodPocztowy = new PropertyChangedEventArgs("KodPocztowy");
        public static readonly PropertyChangedEventArgs Miejscowosc = new PropertyChangedEventArgs("Miejscowosc");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaPanstwa = new PropertyChangedEventArgs("NazwaPanstwa");
        public static readonly PropertyChangedEventArgs NazwaPelna = new PropertyChangedEventArgs("NazwaPelna");
        public static readonly PropertyChangedEventArgs NazwyAtrybutow = new PropertyChangedEventArgs("NazwyAtrybutow");
        public static readonly PropertyChangedEventArgs NumerDomu = new PropertyChangedEventArgs("NumerDomu");
        public static readonly PropertyChangedEventArgs NumerLokalu = new PropertyChangedEventArgs("NumerLokalu");
        public static readonly PropertyChangedEventArgs Pole = new PropertyChangedEventArgs("Pole");
        public static readonly PropertyChangedEventArgs Sygnatura = new PropertyChangedEventArgs("Sygnatura");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
        public static readonly PropertyChangedEventArgs Ulica = new PropertyChangedEventArgs("Ulica");
        public static readonly PropertyChangedEventArgs Warunek = new PropertyChangedEventArgs("Warunek");
    }
}
