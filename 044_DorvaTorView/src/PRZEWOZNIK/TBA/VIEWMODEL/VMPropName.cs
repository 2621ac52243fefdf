/*
 * Holds one ready PropertyChangedEventArgs per property name of the TBA view models, so raising a
 * change can reuse a shared instance rather than allocate a new one each time. The instances can
 * be shared because the property name is the only data they carry and it cannot be changed after
 * creation. Bindings match the event by name, so each string must equal the property it announces.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class VMPropName
    {
        /// <summary>
        /// The names are string literals, not nameof, so renaming a property needs the matching
        /// string changed by hand or its bindings stop updating.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Anuluj = new PropertyChangedEventArgs("Anuluj");
        internal static readonly PropertyChangedEventArgs CzyMozliwaEdycja = new PropertyChangedEventArgs("CzyMozliwaEdycja");
        internal static readonly PropertyChangedEventArgs CzySrodowiskoTestoweTba = new PropertyChangedEventArgs("CzySrodowiskoTestoweTba");
        internal static readonly PropertyChangedEventArgs CzyTylkoPodglad = new PropertyChangedEventArgs("CzyTylkoPodglad");
        internal static readonly PropertyChangedEventArgs CzyZapisano = new PropertyChangedEventArgs("CzyZapisano");
        internal static readonly PropertyChangedEventArgs DataDo = new PropertyChangedEventArgs("DataDo");
        internal static readonly PropertyChangedEventArgs DataOd = new PropertyChangedEventArgs("DataOd");
        internal static readonly PropertyChangedEventArgs DrukujListy = new PropertyChangedEventArgs("DrukujListy");
        internal static readonly PropertyChangedEventArgs FiltrPobierania = new PropertyChangedEventArgs("FiltrPobierania");
        internal static readonly PropertyChangedEventArgs FiltryAplikacji = new PropertyChangedEventArgs("FiltryAplikacji");
        internal static readonly PropertyChangedEventArgs Paczki = new PropertyChangedEventArgs("Paczki");
        internal static readonly PropertyChangedEventArgs PobierzListy = new PropertyChangedEventArgs("PobierzListy");
        internal static readonly PropertyChangedEventArgs PobierzNumeryDpp = new PropertyChangedEventArgs("PobierzNumeryDpp");
        internal static readonly PropertyChangedEventArgs PrzygotujManifest = new PropertyChangedEventArgs("PrzygotujManifest");
        internal static readonly PropertyChangedEventArgs RodzajePaczki = new PropertyChangedEventArgs("RodzajePaczki");
        internal static readonly PropertyChangedEventArgs WczytanePaczki = new PropertyChangedEventArgs("WczytanePaczki");
        internal static readonly PropertyChangedEventArgs WybranyList = new PropertyChangedEventArgs("WybranyList");
        internal static readonly PropertyChangedEventArgs WyswietloneListy = new PropertyChangedEventArgs("WyswietloneListy");
        internal static readonly PropertyChangedEventArgs ZapisanePaczki = new PropertyChangedEventArgs("ZapisanePaczki");
        /// <summary>
        /// Internal, so only code in this assembly can raise events with these instances.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZapiszPodpaczki = new PropertyChangedEventArgs("ZapiszPodpaczki");
    }
}
