/*
 * One static PropertyChangedEventArgs per name, built once when the class is first touched, so a
 * change notification can reuse the instance rather than allocate. Some names, such as Konta and
 * WybraneKonto, also appear in ArgumentyZmian; each class holds its own separate instance.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class NazwyWlasciwosci
    {
        /// <summary>
        /// Bindings compare PropertyName as a string, so an instance from this class and one from
        /// another class with the same name refresh the same bindings.
        /// </summary>
        internal static readonly PropertyChangedEventArgs CzyWybraneKonto = new PropertyChangedEventArgs("CzyWybraneKonto");
        internal static readonly PropertyChangedEventArgs DodajNoweKonto = new PropertyChangedEventArgs("DodajNoweKonto");
        internal static readonly PropertyChangedEventArgs DodajZakres = new PropertyChangedEventArgs("DodajZakres");
        internal static readonly PropertyChangedEventArgs DostepneFormatyEtykiet = new PropertyChangedEventArgs("DostepneFormatyEtykiet");
        internal static readonly PropertyChangedEventArgs DostepneGabaryty = new PropertyChangedEventArgs("DostepneGabaryty");
        internal static readonly PropertyChangedEventArgs DostepneRodzajePodpaczki = new PropertyChangedEventArgs("DostepneRodzajePodpaczki");
        internal static readonly PropertyChangedEventArgs DostepneRodzajePrzesylki = new PropertyChangedEventArgs("DostepneRodzajePrzesylki");
        internal static readonly PropertyChangedEventArgs DostepniPrzewoznicy = new PropertyChangedEventArgs("DostepniPrzewoznicy");
        /// <summary>
        /// Raising this after assigning a new collection makes a bound list read the property
        /// again; changes inside an ObservableCollection notify on their own.
        /// </summary>
        internal static readonly PropertyChangedEventArgs Konta = new PropertyChangedEventArgs("Konta");
        internal static readonly PropertyChangedEventArgs UstawDomyslne = new PropertyChangedEventArgs("UstawDomyslne");
        internal static readonly PropertyChangedEventArgs Ustawienia = new PropertyChangedEventArgs("Ustawienia");
        internal static readonly PropertyChangedEventArgs UsunKonto = new PropertyChangedEventArgs("UsunKonto");
        internal static readonly PropertyChangedEventArgs UsunZakres = new PropertyChangedEventArgs("UsunZakres");
        internal static readonly PropertyChangedEventArgs WybranaPodpaczka = new PropertyChangedEventArgs("WybranaPodpaczka");
        internal static readonly PropertyChangedEventArgs WybraneKonto = new PropertyChangedEventArgs("WybraneKonto");
        internal static readonly PropertyChangedEventArgs WybranyZakres = new PropertyChangedEventArgs("WybranyZakres");
        internal static readonly PropertyChangedEventArgs WyswietlonePodpaczki = new PropertyChangedEventArgs("WyswietlonePodpaczki");
        internal static readonly PropertyChangedEventArgs WyswietloneZakresy = new PropertyChangedEventArgs("WyswietloneZakresy");
        internal static readonly PropertyChangedEventArgs WyswietlonyList = new PropertyChangedEventArgs("WyswietlonyList");
        /// <summary>
        /// The strings are fixed literals, so renaming a property needs the same change here, or
        /// its bound controls stop refreshing.
        /// </summary>
        internal static readonly PropertyChangedEventArgs ZainstalowaneDrukarki = new PropertyChangedEventArgs("ZainstalowaneDrukarki");
        internal static readonly PropertyChangedEventArgs ZakresDoDodania = new PropertyChangedEventArgs("ZakresDoDodania");
    }
}
