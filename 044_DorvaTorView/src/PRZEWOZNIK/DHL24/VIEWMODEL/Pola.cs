/*
 * Holds one PropertyChangedEventArgs per bindable property, created once when the class is first
 * used, so each change notification can pass a prebuilt instance instead of allocating a new one.
 * PropertyName on these args is read-only, so one instance can go to every handler unchanged. The
 * class is internal, so only this assembly can reach them.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Pola
    {
        /// <summary>
        /// WPF bindings match on the string literal, not on the field name, so renaming a property
        /// without changing its string here leaves the bound controls unrefreshed.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyJestPolaczenieZHistoria = new PropertyChangedEventArgs("CzyJestPolaczenieZHistoria");
        internal static readonly PropertyChangedEventArgs DataManifestu = new PropertyChangedEventArgs("DataManifestu");
        internal static readonly PropertyChangedEventArgs DodajListReczny = new PropertyChangedEventArgs("DodajListReczny");
        internal static readonly PropertyChangedEventArgs DodajRecznyZwrot = new PropertyChangedEventArgs("DodajRecznyZwrot");
        internal static readonly PropertyChangedEventArgs DostepneKonta = new PropertyChangedEventArgs("DostepneKonta");
        internal static readonly PropertyChangedEventArgs PobierzListy = new PropertyChangedEventArgs("PobierzListy");
        internal static readonly PropertyChangedEventArgs PrzygotujManifest = new PropertyChangedEventArgs("PrzygotujManifest");
        internal static readonly PropertyChangedEventArgs TypyManifestu = new PropertyChangedEventArgs("TypyManifestu");
        internal static readonly PropertyChangedEventArgs UsunWybrany = new PropertyChangedEventArgs("UsunWybrany");
        /// <summary>
        /// WybraneKonto and WybranoKonto differ by one letter but are separate args with separate
        /// strings; raising one does not refresh bindings on the other.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WybraneKonto = new PropertyChangedEventArgs("WybraneKonto");
        internal static readonly PropertyChangedEventArgs WybranoKonto = new PropertyChangedEventArgs("WybranoKonto");
        internal static readonly PropertyChangedEventArgs WybranyList = new PropertyChangedEventArgs("WybranyList");
        internal static readonly PropertyChangedEventArgs WybranyTypManifestu = new PropertyChangedEventArgs("WybranyTypManifestu");
        internal static readonly PropertyChangedEventArgs WydrukWybranego = new PropertyChangedEventArgs("WydrukWybranego");
        internal static readonly PropertyChangedEventArgs WydrukujListy = new PropertyChangedEventArgs("WydrukujListy");
        internal static readonly PropertyChangedEventArgs WystawZwrotDoWybranego = new PropertyChangedEventArgs("WystawZwrotDoWybranego");
        internal static readonly PropertyChangedEventArgs WyswietloneListy = new PropertyChangedEventArgs("WyswietloneListy");
    }
}
