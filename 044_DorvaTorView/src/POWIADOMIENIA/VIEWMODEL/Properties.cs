/*
 * Holds one cached PropertyChangedEventArgs per property name. The fields are static readonly, so
 * each is created once when the class is first used and can be passed on every notification of
 * that property without a new allocation.
 */
using System.ComponentModel;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class Properties
    {
        /// <summary>
        /// Each field's string is its only tie to the property, and it is compared as plain text,
        /// case included. A literal that no longer matches compiles fine but updates no binding.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyEdycja = new PropertyChangedEventArgs("CzyEdycja");
        internal static readonly PropertyChangedEventArgs CzyWybranoPoleWlasne = new PropertyChangedEventArgs("CzyWybranoPoleWlasne");
        internal static readonly PropertyChangedEventArgs DodajMapowanie = new PropertyChangedEventArgs("DodajMapowanie");
        internal static readonly PropertyChangedEventArgs DodajPole = new PropertyChangedEventArgs("DodajPole");
        internal static readonly PropertyChangedEventArgs DostepneKonfiguracje = new PropertyChangedEventArgs("DostepneKonfiguracje");
        internal static readonly PropertyChangedEventArgs DostepneMetodyEksportu = new PropertyChangedEventArgs("DostepneMetodyEksportu");
        internal static readonly PropertyChangedEventArgs UsunMapowanie = new PropertyChangedEventArgs("UsunMapowanie");
        internal static readonly PropertyChangedEventArgs UsunPole = new PropertyChangedEventArgs("UsunPole");
        internal static readonly PropertyChangedEventArgs WpisanyTekst = new PropertyChangedEventArgs("WpisanyTekst");
        internal static readonly PropertyChangedEventArgs WybranaKonfiguracja = new PropertyChangedEventArgs("WybranaKonfiguracja");
        internal static readonly PropertyChangedEventArgs WybraneMapowanie = new PropertyChangedEventArgs("WybraneMapowanie");
        internal static readonly PropertyChangedEventArgs WybraneMetodyEksportu = new PropertyChangedEventArgs("WybraneMetodyEksportu");
        internal static readonly PropertyChangedEventArgs WybranePole = new PropertyChangedEventArgs("WybranePole");
        /// <summary>
        /// WybranoPole and WybranePole, like WybranoMetodyEksportu and WybraneMetodyEksportu, are
        /// distinct names with their own instances; passing the wrong one notifies the other
        /// property.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WybranoMetodyEksportu = new PropertyChangedEventArgs("WybranoMetodyEksportu");
        internal static readonly PropertyChangedEventArgs WybranoPole = new PropertyChangedEventArgs("WybranoPole");
        internal static readonly PropertyChangedEventArgs WyswietlanaWiadomosc = new PropertyChangedEventArgs("WyswietlanaWiadomosc");
        internal static readonly PropertyChangedEventArgs WyswietloneMapowania = new PropertyChangedEventArgs("WyswietloneMapowania");
        internal static readonly PropertyChangedEventArgs WyswietlonePola = new PropertyChangedEventArgs("WyswietlonePola");
    }
}
