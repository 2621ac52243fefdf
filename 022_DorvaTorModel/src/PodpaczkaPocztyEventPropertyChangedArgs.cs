/*
 * Gives parcel notifications ready-made argument objects, all created together when this static
 * class is first touched and shared by every raiser afterwards. Because the class is internal,
 * these fields can be used only inside this assembly.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PodpaczkaPocztyEventPropertyChangedArgs
    {
        public static readonly PropertyChangedEventArgs Dlugosc = new PropertyChangedEventArgs("Dlugosc");
        public static readonly PropertyChangedEventArgs Guid = new PropertyChangedEventArgs("Guid");
        /// <summary>
        /// Id here is mixed case; listeners that compare PropertyName ordinally treat it as
        /// distinct from "ID".
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        /// <summary>
        /// Matches only a property spelled exactly IdList; any other spelling is a different name
        /// to a listener.
        /// </summary>
        public static readonly PropertyChangedEventArgs IdList = new PropertyChangedEventArgs("IdList");
        public static readonly PropertyChangedEventArgs Masa = new PropertyChangedEventArgs("Masa");
        public static readonly PropertyChangedEventArgs Niestandard = new PropertyChangedEventArgs("Niestandard");
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        public static readonly PropertyChangedEventArgs Ostroznie = new PropertyChangedEventArgs("Ostroznie");
        /// <summary>
        /// Ponadgabaryt has a lower-case g; PropertyChangedArgs also holds a capital-G
        /// PonadGabaryt, and the two are separate names.
        /// </summary>
        public static readonly PropertyChangedEventArgs Ponadgabaryt = new PropertyChangedEventArgs("Ponadgabaryt");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs Szerokosc = new PropertyChangedEventArgs("Szerokosc");
        /// <summary>
        /// Ubezpieczenie, like Wartosc below, is a separate object from same-named fields in other
        /// classes, yet a listener comparing PropertyName still sees equal strings.
        /// </summary>
        public static readonly PropertyChangedEventArgs Ubezpieczenie = new PropertyChangedEventArgs("Ubezpieczenie");
        public static readonly PropertyChangedEventArgs Wartosc = new PropertyChangedEventArgs("Wartosc");
        public static readonly PropertyChangedEventArgs Wysokosc = new PropertyChangedEventArgs("Wysokosc");
        public static readonly PropertyChangedEventArgs Zawartosc = new PropertyChangedEventArgs("Zawartosc");
    }
}
