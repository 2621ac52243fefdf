/*
 * Keeps one synchronization configuration: import parameters, an ordered list of action
 * definitions, and, for each supported action kind, a separate list of settings objects. A
 * definition and its settings object are linked only by an equal Guid string, and the definition's
 * Typ picks which list holds the settings. DodajAkcje creates both halves of a pair with one fresh
 * Guid. Get and Get<T> look up the settings for a definition, AktualizujUstawienie swaps in an
 * edited settings object, and UsunAkcje removes both halves. Replacing a whole property raises
 * PropertyChanged, but the Add, Remove and indexer changes these methods make inside the lists
 * raise no event.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    /// <summary>
    /// With a formatter that relies on [Serializable], every type reachable from the fields below
    /// must be serializable as well for the whole object to be written out.
    /// </summary>
    [Serializable]
    public class UstawieniaSynchronizacji : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. The methods of this class reach them only through the properties, so
        /// assigning a new object to any of them raises PropertyChanged.
        /// </summary>
        private ParametryImportuzSello _ParametryImportu;
        /// <summary>
        /// DodajAkcje keeps each Guid in this list paired with a settings object of the same Guid
        /// in the list chosen by its Typ. Get returns null for a definition whose twin is missing.
        /// </summary>
        private List<DefinicjaAkcjiSynchronizacji> _DefinicjeAkcji;
        private List<PrzeniesienieNotatekUstawienia> _Notatki;
        private List<PrzeniesienieDanychTransakcjiUstawienia> _DaneTransakcji;
        private List<UstalenieSposobuDostawyUstawienia> _UstalanieSposobuDostawy;
        private List<ZmianaKategoriiUstawienia> _ZmianyKategorii;
        private List<ZmianaKategoriiValrelioBladUstawienia> _ZmianaKategoriiValrelioBlad;
        private List<ZmianaKategoriiDlaWiadomosciUstawienia> _ZmianaKategoriiDlaWiadomosci;
        private List<WyznaczenieTypuDokumentuKoncowegoUstawienia> _WyznaczanieDokKoncowego;
        private List<WyznaczenieTypuDokumentuKoncowegoTekstUstawienia> _WyznaczanieDokKoncowegoTekst;
        private List<PrzeniesieniePlatnosciUstawienia> _PrzenoszeniePlatnosci;
        private List<UstawienieTerminuRealizacjUstawienia> _TerminRealizacji;
        private List<SprawdzStanMontujUstawienia> _SprawdzStanMontuj;
        private List<WydrukDokumentuUstawienia> _WydrukDokumentu;

        /// <summary>
        /// The field behind the event is left out of serialization, so handlers are not written out
        /// with the settings. After deserialization the event starts with no handlers and must be
        /// subscribed again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts every list empty rather than null, so Get, DodajAkcje, UsunAkcje and
        /// AktualizujUstawienie can use the lists at once. The assignments go through the setters,
        /// but no handler can be attached yet, so nothing is notified.
        /// </summary>
        public UstawieniaSynchronizacji()
        {
            // None of the methods in this class read or change ParametryImportu; it is only
            // created here and exposed through its property.
            ParametryImportu = new ParametryImportuzSello();
            DefinicjeAkcji = new List<DefinicjaAkcjiSynchronizacji>();
            Notatki = new List<PrzeniesienieNotatekUstawienia>();
            DaneTransakcji = new List<PrzeniesienieDanychTransakcjiUstawienia>();
            UstalanieSposobuDostawy = new List<MODEL.AKCJE.UstalenieSposobuDostawyUstawienia>();
            ZmianyKategorii = new List<MODEL.AKCJE.ZmianaKategoriiUstawienia>();
            ZmianaKategoriiDlaWiadomosci = new List<MODEL.AKCJE.ZmianaKategoriiDlaWiadomosciUstawienia>();
            ZmianaKategoriiValrelioBlad = new List<MODEL.AKCJE.ZmianaKategoriiValrelioBladUstawienia>();
            WyznaczanieDokKoncowego = new List<MODEL.AKCJE.WyznaczenieTypuDokumentuKoncowegoUstawienia>();
            WyznaczanieDokKoncowego = new List<MODEL.AKCJE.WyznaczenieTypuDokumentuKoncowegoUstawienia>();
            WyznaczanieDokKoncowegoTekst = new List<MODEL.AKCJE.WyznaczenieTypuDokumentuKoncowegoTekstUstawienia>();
            PrzenoszeniePlatnosci = new List<MODEL.AKCJE.PrzeniesieniePlatnosciUstawienia>();
            TerminRealizacji = new List<MODEL.AKCJE.UstawienieTerminuRealizacjUstawienia>();
            SprawdzStanMontuj = new List<MODEL.AKCJE.SprawdzStanMontujUstawienia>();
            WydrukDokumentu = new List<WydrukDokumentuUstawienia>();
        }

        /// <summary>
        /// Setters compare with Equals before storing. For the List properties this is reference
        /// equality, so assigning the same list instance again raises nothing, while a new list
        /// with identical contents does raise PropertyChanged.
        /// </summary>
        public ParametryImportuzSello ParametryImportu { get => _ParametryImportu; set { if (Equals(_ParametryImportu, value)) return; _ParametryImportu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ParametryImportu))); } }
        /// <summary>
        /// Adding or removing items in this list, as DodajAkcje and UsunAkcje do, leaves the
        /// reference unchanged and raises no PropertyChanged; only assigning a different list does.
        /// </summary>
        public List<DefinicjaAkcjiSynchronizacji> DefinicjeAkcji { get { return _DefinicjeAkcji; } set { if (Equals(_DefinicjeAkcji, value)) return; _DefinicjeAkcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DefinicjeAkcji))); } }
        public List<PrzeniesienieNotatekUstawienia> Notatki { get => _Notatki; set { if (Equals(_Notatki, value)) return; _Notatki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Notatki))); } }
        public List<PrzeniesienieDanychTransakcjiUstawienia> DaneTransakcji { get => _DaneTransakcji; set { if (Equals(_DaneTransakcji, value)) return; _DaneTransakcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneTransakcji))); } }
        public List<UstalenieSposobuDostawyUstawienia> UstalanieSposobuDostawy { get => _UstalanieSposobuDostawy; set { if (Equals(_UstalanieSposobuDostawy, value)) return; _UstalanieSposobuDostawy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstalanieSposobuDostawy))); } }
        public List<ZmianaKategoriiUstawienia> ZmianyKategorii { get => _ZmianyKategorii; set { if (Equals(_ZmianyKategorii, value)) return; _ZmianyKategorii = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZmianyKategorii))); } }
        public List<ZmianaKategoriiValrelioBladUstawienia> ZmianaKategoriiValrelioBlad { get => _ZmianaKategoriiValrelioBlad; set { if (Equals(_ZmianaKategoriiValrelioBlad, value)) return; _ZmianaKategoriiValrelioBlad = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZmianaKategoriiValrelioBlad))); } }
        public List<ZmianaKategoriiDlaWiadomosciUstawienia> ZmianaKategoriiDlaWiadomosci { get => _ZmianaKategoriiDlaWiadomosci; set { if (Equals(_ZmianaKategoriiDlaWiadomosci, value)) return; _ZmianaKategoriiDlaWiadomosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZmianaKategoriiDlaWiadomosci))); } }
        public List<WyznaczenieTypuDokumentuKoncowegoUstawienia> WyznaczanieDokKoncowego { get => _WyznaczanieDokKoncowego; set { if (Equals(_WyznaczanieDokKoncowego, value)) return; _WyznaczanieDokKoncowego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyznaczanieDokKoncowego))); } }
        public List<WyznaczenieTypuDokumentuKoncowegoTekstUstawienia> WyznaczanieDokKoncowegoTekst { get => _WyznaczanieDokKoncowegoTekst; set { if (Equals(_WyznaczanieDokKoncowegoTekst, value)) return; _WyznaczanieDokKoncowegoTekst = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyznaczanieDokKoncowegoTekst))); } }
        public List<PrzeniesieniePlatnosciUstawienia> PrzenoszeniePlatnosci { get => _PrzenoszeniePlatnosci; set { if (Equals(_PrzenoszeniePlatnosci, value)) return; _PrzenoszeniePlatnosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzenoszeniePlatnosci))); } }
        public List<UstawienieTerminuRealizacjUstawienia> TerminRealizacji { get => _TerminRealizacji; set { if (Equals(_TerminRealizacji, value)) return; _TerminRealizacji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TerminRealizacji))); } }
        public List<SprawdzStanMontujUstawienia> SprawdzStanMontuj { get => _SprawdzStanMontuj; set { if (Equals(_SprawdzStanMontuj, value)) return; _SprawdzStanMontuj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzStanMontuj))); } }
        public List<WydrukDokumentuUstawienia> WydrukDokumentu { get => _WydrukDokumentu; set { if (Equals(_WydrukDokumentu, value)) return; _WydrukDokumentu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WydrukDokumentu))); } }

        /// <summary>
        /// Finds the settings paired with a definition: its Typ selects the list and its Guid
        /// selects the item. Returns null when the list has no item with that Guid, and the first
        /// match when there are several. A null definicja fails with NullReferenceException when
        /// Typ is read.
        /// </summary>
        public IUstawienieSynchronizacji Get(DefinicjaAkcjiSynchronizacji definicja)
        {
            // Each case enumerates one list through its property. If a caller has set that
            // property to null, FirstOrDefault throws ArgumentNullException for that kind only.
            switch (definicja.Typ)
            {
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                    // Guid strings are compared with ==, which is ordinal and case-sensitive. A
                    // 32-digit lowercase value made by DodajAkcje therefore matches only the
                    // identical text, not the same Guid written with hyphens or in upper case.
                    return Notatki.FirstOrDefault(x => x.Guid == definicja.Guid);

                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                    return DaneTransakcji.FirstOrDefault(x => x.Guid == definicja.Guid);

                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                    return UstalanieSposobuDostawy.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.ZmianaKategorii:
                    return ZmianyKategorii.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                    return ZmianaKategoriiDlaWiadomosci.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                    return ZmianaKategoriiValrelioBlad.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                    return WyznaczanieDokKoncowego.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                    return WyznaczanieDokKoncowegoTekst.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                    return PrzenoszeniePlatnosci.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                    return TerminRealizacji.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                    return SprawdzStanMontuj.FirstOrDefault(x => x.Guid == definicja.Guid);
                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    return WydrukDokumentu.FirstOrDefault(x => x.Guid == definicja.Guid);
                default:
                    // Kinds of TypAkcjiSynchronizacji without a case here end in this exception
                    // rather than a null result. A caller can therefore tell an unsupported kind
                    // apart from a missing item.
                    throw new NotImplementedException($"Brak obsługi pobierania ustawień dla definicji typu: {definicja.Typ}");
                    
            }
        }

        /// <summary>
        /// The settings paired with a definition (as Get), as the settings class of its kind.
        /// </summary>
        public T Get<T>(DefinicjaAkcjiSynchronizacji definicja) where T : IUstawienieSynchronizacji
        {
            // A null from Get passes through the cast as null when T is a reference type. A found
            // settings object that cannot be converted to T throws InvalidCastException.
            return (T)Get(definicja);
        }

        /// <summary>
        /// Removes a definition and its settings by Guid. akcjaDoUsuniecia need not be the stored
        /// instance; it only has to carry the same Guid and Typ. Only the first match is removed
        /// from each list, so if a Guid appears twice, the later copies stay.
        /// </summary>
        public void UsunAkcje(DefinicjaAkcjiSynchronizacji akcjaDoUsuniecia)
        {
            // A missing definition is skipped without error, and the settings removal below still
            // runs.
            var definicja = DefinicjeAkcji.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
            if (definicja != null)
                DefinicjeAkcji.Remove(definicja);

            // The switch reads Typ from the argument, not from the stored definition. The two must
            // agree, or the wrong settings list is searched and the real settings object stays.
            switch (akcjaDoUsuniecia.Typ)
            {
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                    var przeniesienieNotatekUstawienia = Notatki.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    // When no item matches, FirstOrDefault gives null. List.Remove(null) then just
                    // returns false unless the list holds a null item, so removing an absent
                    // action does not throw.
                    Notatki.Remove(przeniesienieNotatekUstawienia);
                    break;
                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                    var przeniesienieDanychTransakcjiUstawienia = DaneTransakcji.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    DaneTransakcji.Remove(przeniesienieDanychTransakcjiUstawienia);
                    break;
                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                    var ustalenieSposobuDostawyUstawienia = UstalanieSposobuDostawy.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    UstalanieSposobuDostawy.Remove(ustalenieSposobuDostawyUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategorii:
                    var zmianaKategoriiUstawienia = ZmianyKategorii.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    ZmianyKategorii.Remove(zmianaKategoriiUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                    var zmianaKategoriiDlaWiadomosciUstawienia = ZmianaKategoriiDlaWiadomosci.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    ZmianaKategoriiDlaWiadomosci.Remove(zmianaKategoriiDlaWiadomosciUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                    var zmianaKategoriiValrelioBladUstawienia = ZmianaKategoriiValrelioBlad.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    ZmianaKategoriiValrelioBlad.Remove(zmianaKategoriiValrelioBladUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                    var wyznaczenieTypuDokumentuKoncowegoUstawienia = WyznaczanieDokKoncowego.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    WyznaczanieDokKoncowego.Remove(wyznaczenieTypuDokumentuKoncowegoUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                    var wyznaczenieTypuDokumentuKoncowegoTekstUstawienia = WyznaczanieDokKoncowegoTekst.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    WyznaczanieDokKoncowegoTekst.Remove(wyznaczenieTypuDokumentuKoncowegoTekstUstawienia);
                    break;
                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                    var przeniesieniePlatnosciUstawienia = PrzenoszeniePlatnosci.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    PrzenoszeniePlatnosci.Remove(przeniesieniePlatnosciUstawienia);
                    break;
                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                    var ustawienieTerminuRealizacjUstawienia = TerminRealizacji.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    TerminRealizacji.Remove(ustawienieTerminuRealizacjUstawienia);
                    break;
                case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                    var sprawdzStanMontujUstawienia = SprawdzStanMontuj.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    SprawdzStanMontuj.Remove(sprawdzStanMontujUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    var wydrukDokumentuUstawienia = WydrukDokumentu.FirstOrDefault(x => x.Guid == akcjaDoUsuniecia.Guid);
                    WydrukDokumentu.Remove(wydrukDokumentuUstawienia);
                    break;
                default:
                    throw new NotImplementedException($"Nie ma możliwości usuwania ustawień dla typu akcji: {akcjaDoUsuniecia.Typ}");
            }
        }

        /// <summary>
        /// Creates a new action of the given kind and returns its definition; the caller reaches
        /// its settings afterwards through Get with that definition. The definition goes to the end
        /// of DefinicjeAkcji, and a settings object with the same Guid goes to the end of the list
        /// for that kind.
        /// </summary>
        public DefinicjaAkcjiSynchronizacji DodajAkcje(TypAkcjiSynchronizacji typ)
        {
            // Guid.NewGuid().ToString("N") gives 32 lowercase hex digits with no hyphens or
            // braces. The same string is copied into the settings object below and is the only
            // link between the two.
            var wynik = new DefinicjaAkcjiSynchronizacji() { Typ = typ, Guid = Guid.NewGuid().ToString("N") };
            DefinicjeAkcji.Add(wynik);
            switch (typ)
            {
                // Each case sets only Guid on the new settings object, so its other values stay as
                // its own constructor and initializers leave them.
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                    var przeniesienieNotatekUstawienia = new PrzeniesienieNotatekUstawienia() { Guid = wynik.Guid };
                    Notatki.Add(przeniesienieNotatekUstawienia);
                    break;
                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                    var przeniesienieDanychTransakcjiUstawienia = new PrzeniesienieDanychTransakcjiUstawienia() { Guid = wynik.Guid };
                    DaneTransakcji.Add(przeniesienieDanychTransakcjiUstawienia);
                    break;
                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                    var ustalenieSposobuDostawyUstawienia = new UstalenieSposobuDostawyUstawienia() { Guid = wynik.Guid };
                    UstalanieSposobuDostawy.Add(ustalenieSposobuDostawyUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategorii:
                    var zmianaKategoriiUstawienia = new ZmianaKategoriiUstawienia() { Guid = wynik.Guid };
                    ZmianyKategorii.Add(zmianaKategoriiUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                    var zmianaKategoriiDlaWiadomosciUstawienia = new ZmianaKategoriiDlaWiadomosciUstawienia() { Guid = wynik.Guid };
                    ZmianaKategoriiDlaWiadomosci.Add(zmianaKategoriiDlaWiadomosciUstawienia);
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                    // This kind alone gets extra starting values: its three text fields start as
                    // "S2SGT:", "," and ";". A caller can change them later through
                    // AktualizujUstawienie.
                    var zmianaKategoriiValrelioBladUstawienia = new ZmianaKategoriiValrelioBladUstawienia() { Guid = wynik.Guid, WstawiajNazwyBlednychDoUwagPrefix = "S2SGT:", WstawiajNazwyBlednychDoUwagSeparator = ",", WstawiajNazwyBlednychDoUwagSufix = ";" };
                    ZmianaKategoriiValrelioBlad.Add(zmianaKategoriiValrelioBladUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                    var wyznaczenieTypuDokumentuKoncowegoUstawienia = new WyznaczenieTypuDokumentuKoncowegoUstawienia() { Guid = wynik.Guid };
                    WyznaczanieDokKoncowego.Add(wyznaczenieTypuDokumentuKoncowegoUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                    var wyznaczenieTypuDokumentuKoncowegoTekstUstawienia = new WyznaczenieTypuDokumentuKoncowegoTekstUstawienia() { Guid = wynik.Guid };
                    WyznaczanieDokKoncowegoTekst.Add(wyznaczenieTypuDokumentuKoncowegoTekstUstawienia);
                    break;
                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                    var przeniesieniePlatnosciUstawienia = new PrzeniesieniePlatnosciUstawienia() { Guid = wynik.Guid };
                    PrzenoszeniePlatnosci.Add(przeniesieniePlatnosciUstawienia);
                    break;
                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                    var ustawienieTerminuRealizacjUstawienia = new UstawienieTerminuRealizacjUstawienia() { Guid = wynik.Guid };
                    TerminRealizacji.Add(ustawienieTerminuRealizacjUstawienia);
                    break;
                case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                    var sprawdzStanMontujUstawienia = new SprawdzStanMontujUstawienia() { Guid = wynik.Guid };
                    SprawdzStanMontuj.Add(sprawdzStanMontujUstawienia);
                    break;
                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    var wydrukDokumentuUstawienia = new WydrukDokumentuUstawienia() { Guid = wynik.Guid };
                    WydrukDokumentu.Add(wydrukDokumentuUstawienia);
                    break;
                default:
                    throw new NotImplementedException($"Nie ma możliwości wytypowania ustawień dla akcji typu: {typ}");
            }
            // The returned definition is the same instance stored in DefinicjeAkcji, so edits to
            // it change the stored definition. Changing its Guid would cut it off from its
            // settings object.
            return wynik;
        }

        /// <summary>
        /// Wyjątek można rzucić jeżeli typ dla którego chcemy zaktualizować ustawienie nie jest zaimplementowany
        /// </summary>
        public void AktualizujUstawienie(TypAkcjiSynchronizacji typ, IUstawienieSynchronizacji ustawienia)
        {
            // Puts an edited settings object in place of the stored one with the same Guid, in the
            // list chosen by typ. Nothing is added when no Guid matches, so this cannot create an
            // action; DodajAkcje does that. Because the list is changed through its indexer, no
            // PropertyChanged is raised.
            switch (typ)
            {
                case TypAkcjiSynchronizacji.SkopiowanieNotatek:
                    // The loop does not stop at the first match, so every item with this Guid is
                    // replaced by the same instance. For example, two entries sharing one Guid
                    // both end up pointing to ustawienia.
                    for (int i = 0; i < Notatki.Count; i++)
                    {
                        if (Notatki[i].Guid == ustawienia.Guid)
                        {
                            // The cast throws InvalidCastException when ustawienia is not of the
                            // class that typ expects. It runs inside the if, so a mismatched
                            // object whose Guid matches nothing passes without error.
                            Notatki[i] = (PrzeniesienieNotatekUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji:
                    for (int i = 0; i < DaneTransakcji.Count; i++)
                    {
                        if (DaneTransakcji[i].Guid == ustawienia.Guid)
                        {
                            DaneTransakcji[i] = (PrzeniesienieDanychTransakcjiUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.UstalenieSposobuDostawy:
                    for (int i = 0; i < UstalanieSposobuDostawy.Count; i++)
                    {
                        if (UstalanieSposobuDostawy[i].Guid == ustawienia.Guid)
                        {
                            UstalanieSposobuDostawy[i] = (UstalenieSposobuDostawyUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategorii:
                    for (int i = 0; i < ZmianyKategorii.Count; i++)
                    {
                        if (ZmianyKategorii[i].Guid == ustawienia.Guid)
                        {
                            ZmianyKategorii[i] = (ZmianaKategoriiUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiDlaWiadomosci:
                    for (int i = 0; i < ZmianaKategoriiDlaWiadomosci.Count; i++)
                    {
                        if (ZmianaKategoriiDlaWiadomosci[i].Guid == ustawienia.Guid)
                        {
                            ZmianaKategoriiDlaWiadomosci[i] = (ZmianaKategoriiDlaWiadomosciUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.ZmianaKategoriiValrelioBlad:
                    for (int i = 0; i < ZmianaKategoriiValrelioBlad.Count; i++)
                    {
                        if (ZmianaKategoriiValrelioBlad[i].Guid == ustawienia.Guid)
                        {
                            ZmianaKategoriiValrelioBlad[i] = (ZmianaKategoriiValrelioBladUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowego:
                    for (int i = 0; i < WyznaczanieDokKoncowego.Count; i++)
                    {
                        if (WyznaczanieDokKoncowego[i].Guid == ustawienia.Guid)
                        {
                            WyznaczanieDokKoncowego[i] = (WyznaczenieTypuDokumentuKoncowegoUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.WyznaczenieTypuDokumentuKoncowegoTekst:
                    for (int i = 0; i < WyznaczanieDokKoncowegoTekst.Count; i++)
                    {
                        if (WyznaczanieDokKoncowegoTekst[i].Guid == ustawienia.Guid)
                        {
                            WyznaczanieDokKoncowegoTekst[i] = (WyznaczenieTypuDokumentuKoncowegoTekstUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.PrzeniesieniePlatnosci:
                    for (int i = 0; i < PrzenoszeniePlatnosci.Count; i++)
                    {
                        if (PrzenoszeniePlatnosci[i].Guid == ustawienia.Guid)
                        {
                            PrzenoszeniePlatnosci[i] = (PrzeniesieniePlatnosciUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.UstawienieTerminuRealizacji:
                    for (int i = 0; i < TerminRealizacji.Count; i++)
                    {
                        if (TerminRealizacji[i].Guid == ustawienia.Guid)
                        {
                            TerminRealizacji[i] = (UstawienieTerminuRealizacjUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.SprawdzStanMontuj:
                    for (int i = 0; i < SprawdzStanMontuj.Count; i++)
                    {
                        if (SprawdzStanMontuj[i].Guid == ustawienia.Guid)
                        {
                            SprawdzStanMontuj[i] = (SprawdzStanMontujUstawienia)ustawienia;
                        }
                    }
                    break;
                case TypAkcjiSynchronizacji.WydrukDokumentu:
                    for (int i = 0; i < WydrukDokumentu.Count; i++)
                    {
                        if (WydrukDokumentu[i].Guid == ustawienia.Guid)
                        {
                            WydrukDokumentu[i] = (WydrukDokumentuUstawienia)ustawienia;
                        }
                    }
                    break;
                default:
                    // This switch covers the same kinds as Get, UsunAkcje and DodajAkcje. A new
                    // TypAkcjiSynchronizacji kind needs a case in all four, plus its own field,
                    // property and constructor line.
                    throw new NotImplementedException($"Brak możliwości aktualizacji ustawień dla typu: {typ}");
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given arguments; being protected, derived classes can
        /// call it for their own properties. The null-conditional call does nothing when no handler
        /// is attached, as in the constructor and after deserialization.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
