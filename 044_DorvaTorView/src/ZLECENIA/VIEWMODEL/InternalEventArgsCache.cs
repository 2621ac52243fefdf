/*
 * Keeps one PropertyChangedEventArgs per property name, available across the assembly, so each
 * PropertyChanged raise reuses a single instance rather than allocating a new one. The static
 * initializer creates every field before first use, and none can be reassigned. Each string
 * matches its field name. Because they are literals rather than nameof, the compiler does not
 * check them: renaming a property without updating its entry leaves bindings to that property
 * unrefreshed.
 */
using System.ComponentModel;

namespace DorvaTor.View.ZLECENIA.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class InternalEventArgsCache
    {
        /// <summary>
        /// Entries are in alphabetical order; adding new ones in place makes a duplicate easy to
        /// spot, since two fields with the same string raise the same notification.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyJestPolaczenieZHistoria = new PropertyChangedEventArgs("CzyJestPolaczenieZHistoria");
        /// <summary>
        /// Each date has a separate …Wlaczona entry, and raising one never raises the other, so
        /// code that changes both values must raise both args.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DataDo = new PropertyChangedEventArgs("DataDo");
        internal static readonly PropertyChangedEventArgs DataDoWlaczona = new PropertyChangedEventArgs("DataDoWlaczona");
        internal static readonly PropertyChangedEventArgs DataOd = new PropertyChangedEventArgs("DataOd");
        internal static readonly PropertyChangedEventArgs DataOdWlaczona = new PropertyChangedEventArgs("DataOdWlaczona");
        internal static readonly PropertyChangedEventArgs DataPrzyjecia = new PropertyChangedEventArgs("DataPrzyjecia");
        internal static readonly PropertyChangedEventArgs DataPrzyjeciaWlaczona = new PropertyChangedEventArgs("DataPrzyjeciaWlaczona");
        internal static readonly PropertyChangedEventArgs DataRealizacji = new PropertyChangedEventArgs("DataRealizacji");
        internal static readonly PropertyChangedEventArgs DataRealizacjiWlaczona = new PropertyChangedEventArgs("DataRealizacjiWlaczona");
        /// <summary>
        /// A notification carries only a name. On seeing it, a binding reads the property's getter
        /// again, so a getter that builds a new object returns a fresh one on every raise.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DodajZlecenie = new PropertyChangedEventArgs("DodajZlecenie");
        internal static readonly PropertyChangedEventArgs DostepneMetodyEksportu = new PropertyChangedEventArgs("DostepneMetodyEksportu");
        internal static readonly PropertyChangedEventArgs DrukujZbiorczoZlecenia = new PropertyChangedEventArgs("DrukujZbiorczoZlecenia");
        internal static readonly PropertyChangedEventArgs DrukujZlecenie = new PropertyChangedEventArgs("DrukujZlecenie");
        internal static readonly PropertyChangedEventArgs EdycjaZlecenia = new PropertyChangedEventArgs("EdycjaZlecenia");
        internal static readonly PropertyChangedEventArgs EksportWybranego = new PropertyChangedEventArgs("EksportWybranego");
        internal static readonly PropertyChangedEventArgs EksportWybranegoEdycja = new PropertyChangedEventArgs("EksportWybranegoEdycja");
        internal static readonly PropertyChangedEventArgs Filtry = new PropertyChangedEventArgs("Filtry");
        internal static readonly PropertyChangedEventArgs MetodyMenuKontekstowego = new PropertyChangedEventArgs("MetodyMenuKontekstowego");
        internal static readonly PropertyChangedEventArgs OtworzUstawienia = new PropertyChangedEventArgs("OtworzUstawienia");
        internal static readonly PropertyChangedEventArgs Parametry = new PropertyChangedEventArgs("Parametry");
        internal static readonly PropertyChangedEventArgs PobierzZlecenia = new PropertyChangedEventArgs("PobierzZlecenia");
        internal static readonly PropertyChangedEventArgs PodgladZlecenia = new PropertyChangedEventArgs("PodgladZlecenia");
        internal static readonly PropertyChangedEventArgs PrzygotujListyZbiorczo = new PropertyChangedEventArgs("PrzygotujListyZbiorczo");
        /// <summary>
        /// An args instance holds nothing but its property name, so one shared instance serves
        /// every object that raises it.
        /// </summary>
        internal static readonly PropertyChangedEventArgs RodzajePlatnosciDoWyszukiwania = new PropertyChangedEventArgs("RodzajePlatnosciDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs RodzajePriorytetowDoWyszukiwania = new PropertyChangedEventArgs("RodzajePriorytetowDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs RodzajeStatusuDoWyszukiwania = new PropertyChangedEventArgs("RodzajeStatusuDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs RodzajeUruchomienEksportu = new PropertyChangedEventArgs("RodzajeUruchomienEksportu");
        internal static readonly PropertyChangedEventArgs RodzajeUwagiDoWyszukiwania = new PropertyChangedEventArgs("RodzajeUwagiDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs RodzajeZleceniaDoWyszukiwania = new PropertyChangedEventArgs("RodzajeZleceniaDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs StawkiVATDoWyszukiwania = new PropertyChangedEventArgs("StawkiVATDoWyszukiwania");
        internal static readonly PropertyChangedEventArgs UsunZlecenie = new PropertyChangedEventArgs("UsunZlecenie");
        internal static readonly PropertyChangedEventArgs WybraneZlecenie = new PropertyChangedEventArgs("WybraneZlecenie");
        /// <summary>
        /// WPF reads a null or empty PropertyName as "every property changed"; each entry here
        /// names exactly one property, so none has that effect.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Zlecenia = new PropertyChangedEventArgs("Zlecenia");
    }
}
