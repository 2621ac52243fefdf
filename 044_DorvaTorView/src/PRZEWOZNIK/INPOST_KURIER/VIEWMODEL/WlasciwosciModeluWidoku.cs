/*
 * Prebuilt PropertyChangedEventArgs, created once on first use of the class and shared by every
 * notification that passes them. Each instance carries only a read-only PropertyName, so handing
 * the same object to many handlers changes nothing in it, and no new args object is allocated per
 * raise.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL
{
    /// <summary>
    /// Gotowe argumenty zdarzenia PropertyChanged, po jednym na właściwość; nazwa pola jest nazwą właściwości.
    /// </summary>
    internal static class WlasciwosciModeluWidoku
    {
        /// <summary>
        /// Each string must match its property's name character for character, because bindings
        /// compare PropertyName as an exact string; a spelling change in the property needs the
        /// same change here.
        /// </summary>
        internal static readonly PropertyChangedEventArgs AnulkujPrzesylkeZAktualnych = new PropertyChangedEventArgs("AnulkujPrzesylkeZAktualnych");
        internal static readonly PropertyChangedEventArgs CzySrodowiskoTestowe = new PropertyChangedEventArgs("CzySrodowiskoTestowe");
        internal static readonly PropertyChangedEventArgs DodajListReczny = new PropertyChangedEventArgs("DodajListReczny");
        internal static readonly PropertyChangedEventArgs DodajNowyPolecony = new PropertyChangedEventArgs("DodajNowyPolecony");
        internal static readonly PropertyChangedEventArgs DostepneKonta = new PropertyChangedEventArgs("DostepneKonta");
        /// <summary>
        /// Args can name any property, including one that returns a command; raising them makes
        /// bindings read that property again.
        /// </summary>
        internal static readonly PropertyChangedEventArgs DrukujListyZbiorczo = new PropertyChangedEventArgs("DrukujListyZbiorczo");
        internal static readonly PropertyChangedEventArgs GenerujDokumentPrzekazaniaPaczek = new PropertyChangedEventArgs("GenerujDokumentPrzekazaniaPaczek");
        internal static readonly PropertyChangedEventArgs OtowrzUstawieniaDostepu = new PropertyChangedEventArgs("OtowrzUstawieniaDostepu");
        internal static readonly PropertyChangedEventArgs PobierzListy = new PropertyChangedEventArgs("PobierzListy");
        internal static readonly PropertyChangedEventArgs WybraneKonto = new PropertyChangedEventArgs("WybraneKonto");
        /// <summary>
        /// WybranoKonto and WybraneKonto are two distinct names with two distinct args.
        /// </summary>
        internal static readonly PropertyChangedEventArgs WybranoKonto = new PropertyChangedEventArgs("WybranoKonto");
        internal static readonly PropertyChangedEventArgs WybranyList = new PropertyChangedEventArgs("WybranyList");
        internal static readonly PropertyChangedEventArgs WydrukujEtykieteDoZaznaczonegoListu = new PropertyChangedEventArgs("WydrukujEtykieteDoZaznaczonegoListu");
        internal static readonly PropertyChangedEventArgs WydrukujListyDoWydania = new PropertyChangedEventArgs("WydrukujListyDoWydania");
        internal static readonly PropertyChangedEventArgs WyswietloneListy = new PropertyChangedEventArgs("WyswietloneListy");
    }
}
