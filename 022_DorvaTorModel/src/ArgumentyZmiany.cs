/*
 * Holds one shared change notice for each of twenty-seven property names. The models pass these
 * fields to PropertyChanged, so repeated raises reuse objects built once at first use of the
 * class. PropertyChangedEventArgs exposes its name read-only, so sharing one object across senders
 * and threads cannot let a handler alter what later raises report.
 */
using System.ComponentModel;

namespace DorvaTor.Model
{
    /// <summary>
    /// Shared PropertyChangedEventArgs, one per notified property name, so a notification does not
    /// allocate new event args each time. The field name is the property name.
    /// </summary>
    internal static class ArgumentyZmiany
    {
        /// <summary>
        /// The static readonly field cannot be pointed at another object after initialization, so
        /// every raise of this name receives this same instance.
        /// </summary>
        public static readonly PropertyChangedEventArgs AutomatycznaRezerwacja = new PropertyChangedEventArgs("AutomatycznaRezerwacja");
        public static readonly PropertyChangedEventArgs CzyDataDoreczenia = new PropertyChangedEventArgs("CzyDataDoreczenia");
        public static readonly PropertyChangedEventArgs CzyUzupelnione = new PropertyChangedEventArgs("CzyUzupelnione");
        public static readonly PropertyChangedEventArgs DataDoreczenia = new PropertyChangedEventArgs("DataDoreczenia");
        public static readonly PropertyChangedEventArgs DataOdbioru = new PropertyChangedEventArgs("DataOdbioru");
        /// <summary>
        /// Email also exists in BINDING, and Telefon below in BINDING and
        /// ArgumentyZmianyWlasciwosci. These are separate objects with equal PropertyName values,
        /// so any of them reports the same name.
        /// </summary>
        public static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");
        public static readonly PropertyChangedEventArgs GodzinaDoreczeniaDo = new PropertyChangedEventArgs("GodzinaDoreczeniaDo");
        public static readonly PropertyChangedEventArgs GodzinaDoreczeniaOd = new PropertyChangedEventArgs("GodzinaDoreczeniaOd");
        public static readonly PropertyChangedEventArgs GodzinaOdbioruDo = new PropertyChangedEventArgs("GodzinaOdbioruDo");
        public static readonly PropertyChangedEventArgs GodzinaOdbioruOd = new PropertyChangedEventArgs("GodzinaOdbioruOd");
        /// <summary>
        /// The name here is Id, while ArgumentyZmianyWlasciwosci has ID. A listener that compares
        /// names case-sensitively treats these as two different properties, so each notice fits
        /// only the spelling it carries.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdOperatora = new PropertyChangedEventArgs("IdOperatora");
        public static readonly PropertyChangedEventArgs LiczbaPaczek = new PropertyChangedEventArgs("LiczbaPaczek");
        public static readonly PropertyChangedEventArgs LiczbaPozycji = new PropertyChangedEventArgs("LiczbaPozycji");
        public static readonly PropertyChangedEventArgs MiejsceDoreczenia = new PropertyChangedEventArgs("MiejsceDoreczenia");
        public static readonly PropertyChangedEventArgs MiejscePodjecia = new PropertyChangedEventArgs("MiejscePodjecia");
        /// <summary>
        /// Likewise, NIP here and Nip in ArgumentyZmianyWlasciwosci are different names to a
        /// case-sensitive listener. The notice must match the exact spelling of the property it
        /// reports.
        /// </summary>
        public static readonly PropertyChangedEventArgs NIP = new PropertyChangedEventArgs("NIP");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NazwaFirmy = new PropertyChangedEventArgs("NazwaFirmy");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        public static readonly PropertyChangedEventArgs Platnosc = new PropertyChangedEventArgs("Platnosc");
        public static readonly PropertyChangedEventArgs Podmioty = new PropertyChangedEventArgs("Podmioty");
        public static readonly PropertyChangedEventArgs Produkt = new PropertyChangedEventArgs("Produkt");
        public static readonly PropertyChangedEventArgs Referencje = new PropertyChangedEventArgs("Referencje");
        public static readonly PropertyChangedEventArgs Szablon = new PropertyChangedEventArgs("Szablon");
        public static readonly PropertyChangedEventArgs Telefon = new PropertyChangedEventArgs("Telefon");
    }
}
