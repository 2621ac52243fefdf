/*
 * Keeps one shared, read-only PropertyChangedEventArgs per notifying property name, so setters can
 * raise PropertyChanged with a cached instance instead of allocating arguments on every change. A
 * listener sees only PropertyName, so one entry can serve any class in the assembly that has a
 * property with that exact name. The class is internal, so code outside the assembly must build
 * its own arguments.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą
    /// właściwości.
    /// </summary>
    internal static class ArgumentyZmianPharmalink
    {
        /// <summary>
        /// Each literal is the field name character for character, and listeners match on that
        /// string. Nothing links the literal to a property at compile time, so a property rename
        /// needs the literal changed here by hand.
        /// </summary>
        public static readonly PropertyChangedEventArgs CzyUbezpieczenie = new PropertyChangedEventArgs("CzyUbezpieczenie");
        /// <summary>
        /// Every entry is created once, when the class is first touched. No entry depends on
        /// another, so the written order does not matter for initialisation.
        /// </summary>
        public static readonly PropertyChangedEventArgs DataNadania = new PropertyChangedEventArgs("DataNadania");
        public static readonly PropertyChangedEventArgs DeklarowanaWartosc = new PropertyChangedEventArgs("DeklarowanaWartosc");
        public static readonly PropertyChangedEventArgs Dokumenty = new PropertyChangedEventArgs("Dokumenty");
        public static readonly PropertyChangedEventArgs DrukujListPrzewozowy = new PropertyChangedEventArgs("DrukujListPrzewozowy");
        public static readonly PropertyChangedEventArgs EmailDoPrzeslaniaPin = new PropertyChangedEventArgs("EmailDoPrzeslaniaPin");
        public static readonly PropertyChangedEventArgs EmailPotwierdzeniaWplaty = new PropertyChangedEventArgs("EmailPotwierdzeniaWplaty");
        public static readonly PropertyChangedEventArgs EmaillStatus = new PropertyChangedEventArgs("EmaillStatus");
        public static readonly PropertyChangedEventArgs FormatEtykiety = new PropertyChangedEventArgs("FormatEtykiety");
        public static readonly PropertyChangedEventArgs FormatListuPrzewozowego = new PropertyChangedEventArgs("FormatListuPrzewozowego");
        public static readonly PropertyChangedEventArgs GodzinaDostawy = new PropertyChangedEventArgs("GodzinaDostawy");
        public static readonly PropertyChangedEventArgs GodzinyDostawyEmail = new PropertyChangedEventArgs("GodzinyDostawyEmail");
        /// <summary>
        /// Short names such as Id are shared by every class that raises them. A handler subscribed
        /// to several objects must check the sender, not only PropertyName.
        /// </summary>
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs IdHistorii = new PropertyChangedEventArgs("IdHistorii");
        public static readonly PropertyChangedEventArgs IdListu = new PropertyChangedEventArgs("IdListu");
        public static readonly PropertyChangedEventArgs IdRejestratoraTemperatury = new PropertyChangedEventArgs("IdRejestratoraTemperatury");
        public static readonly PropertyChangedEventArgs IloscDokumentowDoZwrotu = new PropertyChangedEventArgs("IloscDokumentowDoZwrotu");
        public static readonly PropertyChangedEventArgs Kategoria = new PropertyChangedEventArgs("Kategoria");
        public static readonly PropertyChangedEventArgs KwotaPobrania = new PropertyChangedEventArgs("KwotaPobrania");
        public static readonly PropertyChangedEventArgs MPK = new PropertyChangedEventArgs("MPK");
        public static readonly PropertyChangedEventArgs Nadawca = new PropertyChangedEventArgs("Nadawca");
        public static readonly PropertyChangedEventArgs NazwaDrukarkiListuPrzewozowego = new PropertyChangedEventArgs("NazwaDrukarkiListuPrzewozowego");
        public static readonly PropertyChangedEventArgs NumerListuKlienta = new PropertyChangedEventArgs("NumerListuKlienta");
        public static readonly PropertyChangedEventArgs Odbiorca = new PropertyChangedEventArgs("Odbiorca");
        public static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        public static readonly PropertyChangedEventArgs PaletDoZwrotu = new PropertyChangedEventArgs("PaletDoZwrotu");
        public static readonly PropertyChangedEventArgs PaletEuroDoZwrotu = new PropertyChangedEventArgs("PaletEuroDoZwrotu");
        public static readonly PropertyChangedEventArgs Platnik = new PropertyChangedEventArgs("Platnik");
        public static readonly PropertyChangedEventArgs Pojemniki = new PropertyChangedEventArgs("Pojemniki");
        public static readonly PropertyChangedEventArgs PotwierdzeniePinem = new PropertyChangedEventArgs("PotwierdzeniePinem");
        public static readonly PropertyChangedEventArgs PreawizacjaEmail = new PropertyChangedEventArgs("PreawizacjaEmail");
        public static readonly PropertyChangedEventArgs PreawizacjaTelefon = new PropertyChangedEventArgs("PreawizacjaTelefon");
        public static readonly PropertyChangedEventArgs TelefonDoPrzeslaniaPin = new PropertyChangedEventArgs("TelefonDoPrzeslaniaPin");
        /// <summary>
        /// The arguments hold only a name, never a value. A handler must read the new
        /// TemperaturaPrzewozu, or any other property, back from the sender.
        /// </summary>
        public static readonly PropertyChangedEventArgs TemperaturaPrzewozu = new PropertyChangedEventArgs("TemperaturaPrzewozu");
        public static readonly PropertyChangedEventArgs Towar = new PropertyChangedEventArgs("Towar");
        public static readonly PropertyChangedEventArgs Typ = new PropertyChangedEventArgs("Typ");
        public static readonly PropertyChangedEventArgs Uwagi = new PropertyChangedEventArgs("Uwagi");
        public static readonly PropertyChangedEventArgs UwagiDostawa = new PropertyChangedEventArgs("UwagiDostawa");
        public static readonly PropertyChangedEventArgs UwagiNaEtykiecie = new PropertyChangedEventArgs("UwagiNaEtykiecie");
        public static readonly PropertyChangedEventArgs Waga = new PropertyChangedEventArgs("Waga");
        public static readonly PropertyChangedEventArgs Wlnk = new PropertyChangedEventArgs("Wlnk");
        public static readonly PropertyChangedEventArgs WysylajListPrzewozowyDoDrukarki = new PropertyChangedEventArgs("WysylajListPrzewozowyDoDrukarki");
        public static readonly PropertyChangedEventArgs WyznaczonaTrasa = new PropertyChangedEventArgs("WyznaczonaTrasa");
        /// <summary>
        /// When adding an entry, keep the name order so that a second entry for the same name
        /// stands out. Make the field name and the string identical.
        /// </summary>
        public static readonly PropertyChangedEventArgs ZwrotDokumentow = new PropertyChangedEventArgs("ZwrotDokumentow");
    }
}
