/*
 * Collects shared argument objects for a wide range of property names, built by the type
 * initialiser on first use and then handed unchanged to every handler. Some names occur twice here
 * in different case, such as ID and Id, and several also appear in other classes of this
 * namespace, among them Audyt, Konta, Metoda, Nazwa, Opis and Rodzaj. Those are separate objects
 * with equal strings, so listeners that compare PropertyName cannot tell them apart.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class PropertyChangedEventArgsCache
    {
        /// <summary>
        /// The fields follow ordinal order, so ID comes before Id and all lower-case names sit at
        /// the end.
        /// </summary>
        public static readonly PropertyChangedEventArgs AdresOdbiorcy = new PropertyChangedEventArgs("AdresOdbiorcy");
        public static readonly PropertyChangedEventArgs Audyt = new PropertyChangedEventArgs("Audyt");
        public static readonly PropertyChangedEventArgs CzyWzorzec = new PropertyChangedEventArgs("CzyWzorzec");
        public static readonly PropertyChangedEventArgs CzyZakonczona = new PropertyChangedEventArgs("CzyZakonczona");
        public static readonly PropertyChangedEventArgs DaneDostawy = new PropertyChangedEventArgs("DaneDostawy");
        public static readonly PropertyChangedEventArgs Data = new PropertyChangedEventArgs("Data");
        public static readonly PropertyChangedEventArgs DataOtrzymania = new PropertyChangedEventArgs("DataOtrzymania");
        public static readonly PropertyChangedEventArgs DataPrzekazania = new PropertyChangedEventArgs("DataPrzekazania");
        public static readonly PropertyChangedEventArgs DokumentyZwrotne = new PropertyChangedEventArgs("DokumentyZwrotne");
        /// <summary>
        /// ID and Id below are distinct strings; a class must raise the one that matches its
        /// property's exact spelling, or a case-sensitive listener will not react.
        /// </summary>
        public static readonly PropertyChangedEventArgs ID = new PropertyChangedEventArgs("ID");
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdUzytkownika = new PropertyChangedEventArgs("IdUzytkownika");
        public static readonly PropertyChangedEventArgs IdZrodla = new PropertyChangedEventArgs("IdZrodla");
        public static readonly PropertyChangedEventArgs IloscKont = new PropertyChangedEventArgs("IloscKont");
        public static readonly PropertyChangedEventArgs IstniejacaDostawa = new PropertyChangedEventArgs("IstniejacaDostawa");
        public static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        public static readonly PropertyChangedEventArgs Mapowanie = new PropertyChangedEventArgs("Mapowanie");
        public static readonly PropertyChangedEventArgs Metoda = new PropertyChangedEventArgs("Metoda");
        public static readonly PropertyChangedEventArgs MiejsceOdbioru = new PropertyChangedEventArgs("MiejsceOdbioru");
        public static readonly PropertyChangedEventArgs Nazwa = new PropertyChangedEventArgs("Nazwa");
        public static readonly PropertyChangedEventArgs NazwaNadawcy = new PropertyChangedEventArgs("NazwaNadawcy");
        public static readonly PropertyChangedEventArgs NazwaSposobuDostawy = new PropertyChangedEventArgs("NazwaSposobuDostawy");
        public static readonly PropertyChangedEventArgs Numer = new PropertyChangedEventArgs("Numer");
        public static readonly PropertyChangedEventArgs NumerDokumentu = new PropertyChangedEventArgs("NumerDokumentu");
        public static readonly PropertyChangedEventArgs NumerPelny = new PropertyChangedEventArgs("NumerPelny");
        public static readonly PropertyChangedEventArgs NumerReferencyjny = new PropertyChangedEventArgs("NumerReferencyjny");
        /// <summary>
        /// NumerZrodla and NumerZrodlowy share a prefix but are different names, each needing its
        /// own notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs NumerZrodla = new PropertyChangedEventArgs("NumerZrodla");
        public static readonly PropertyChangedEventArgs NumerZrodlowy = new PropertyChangedEventArgs("NumerZrodlowy");
        public static readonly PropertyChangedEventArgs OdprawaCelna = new PropertyChangedEventArgs("OdprawaCelna");
        public static readonly PropertyChangedEventArgs Opis = new PropertyChangedEventArgs("Opis");
        /// <summary>
        /// Ostatni and OstatniPozytywny are separate names; updating one property does not announce
        /// the other.
        /// </summary>
        public static readonly PropertyChangedEventArgs Ostatni = new PropertyChangedEventArgs("Ostatni");
        public static readonly PropertyChangedEventArgs OstatniPozytywny = new PropertyChangedEventArgs("OstatniPozytywny");
        public static readonly PropertyChangedEventArgs OtrzymanoOd = new PropertyChangedEventArgs("OtrzymanoOd");
        public static readonly PropertyChangedEventArgs PlanowanaDataPrzybycia = new PropertyChangedEventArgs("PlanowanaDataPrzybycia");
        public static readonly PropertyChangedEventArgs Powiadomienia = new PropertyChangedEventArgs("Powiadomienia");
        /// <summary>
        /// PowiadomienieEmail, PowiadomienieSent and PowiadomienieSms are three names; none of them
        /// stands for the others.
        /// </summary>
        public static readonly PropertyChangedEventArgs PowiadomienieEmail = new PropertyChangedEventArgs("PowiadomienieEmail");
        public static readonly PropertyChangedEventArgs PowiadomienieSent = new PropertyChangedEventArgs("PowiadomienieSent");
        public static readonly PropertyChangedEventArgs PowiadomienieSms = new PropertyChangedEventArgs("PowiadomienieSms");
        public static readonly PropertyChangedEventArgs Produkty = new PropertyChangedEventArgs("Produkty");
        public static readonly PropertyChangedEventArgs PrzekazaneDo = new PropertyChangedEventArgs("PrzekazaneDo");
        public static readonly PropertyChangedEventArgs PrzetworzonaDostawa = new PropertyChangedEventArgs("PrzetworzonaDostawa");
        public static readonly PropertyChangedEventArgs Rodzaj = new PropertyChangedEventArgs("Rodzaj");
        public static readonly PropertyChangedEventArgs Skr = new PropertyChangedEventArgs("Skr");
        /// <summary>
        /// Skróty is a C# identifier with a non-ASCII letter, which the language allows; the string
        /// holds the same ó, so the property it names must use that exact character rather than a
        /// plain o.
        /// </summary>
        public static readonly PropertyChangedEventArgs Skróty = new PropertyChangedEventArgs("Skróty");
        public static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        public static readonly PropertyChangedEventArgs Statusy = new PropertyChangedEventArgs("Statusy");
        /// <summary>
        /// Uwaga and Uwagi differ by one last letter and name different properties.
        /// </summary>
        public static readonly PropertyChangedEventArgs Uwaga = new PropertyChangedEventArgs("Uwaga");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        public static readonly PropertyChangedEventArgs Wniesienie = new PropertyChangedEventArgs("Wniesienie");
        public static readonly PropertyChangedEventArgs Wwiezienie = new PropertyChangedEventArgs("Wwiezienie");
        public static readonly PropertyChangedEventArgs Zrodlo = new PropertyChangedEventArgs("Zrodlo");
        public static readonly PropertyChangedEventArgs ZrodloNazwaBazy = new PropertyChangedEventArgs("ZrodloNazwaBazy");
        /// <summary>
        /// formatEtykiety starts in lower case, while PropertyChangedArgs holds FormatEtykiety; the
        /// two strings differ, so each serves only the property spelled the same way.
        /// </summary>
        public static readonly PropertyChangedEventArgs formatEtykiety = new PropertyChangedEventArgs("formatEtykiety");
    }
}
