/*
 * Backs the order edit and preview window. It holds a ZleceniePelne with working copies of its
 * positions, statuses, notes and payments, plus dictionary lists for the window's selectors, and
 * exposes commands that open modal child dialogs. Each child dialog works on a new object or a
 * clone, and its result enters a list only when that dialog reports it saved; picking a contractor
 * or an address writes straight into Zlecenie. Zapisz pushes the four lists back into the order,
 * sets CzyZapisane and closes the window bound to this instance, while Anuluj only closes it.
 * CzyPodglad and the current selections decide which commands may run; each command property
 * builds a new RelayCommand on every read, so setters raise PropertyChanged for command names to
 * make bindings fetch fresh ones.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.ASORTYMENT;
using DorvaTor.View.COMMON;
using DorvaTor.View.KONTRAHENCI;
using DorvaTor.View.STATUS;
using DorvaTor.View.UWAGA;
using DorvaTor.View.ZLECENIA.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

#pragma warning disable CS1591  //nie sprawdzaj komentarzy XML

namespace DorvaTor.View.ZLECENIA.VIEWMODEL
{
    /// <summary>
    /// Klasa modelu widoku zlecenia
    /// </summary>
    public class ZlecenieViewModel : INotifyPropertyChanged
    {
        #region KONSTRUKTOR
        /// <summary>
        /// Inicjalzacja nowego obiektu modelu zlecenia
        /// </summary>
        public ZlecenieViewModel()
        {
            // Sets only the empty working lists and CzyPodglad false; _historia,
            // _historiaZlecenia, _filtry, Zlecenie and every dictionary collection stay null here.
            Inicjalizacja();
        }

        /// <summary>
        /// Builds the view model for an existing order together with all dictionary lists its
        /// selectors and child dialogs use; czyPodlad becomes CzyPodglad and switches the window
        /// into read-only mode.
        /// </summary>
        public ZlecenieViewModel(ZleceniePelne zlecenie,bool czyPodlad,Historia historia,List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajeZlecenia,List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajePlatnosci,
                                           List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajeStatusu,List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajeUwagi,List<Model.SLOWNIKI.StawkaPodatku> stawkiVAT, 
                                           List<ModelSTD.SLOWNIKI.WartoscSlownika> wartosci, List<ModelSTD.SLOWNIKI.Kraj> kraje,List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajePriorytetu,FiltryAplikacji filtry)
        {
            // Inicjalizacja runs first so every field has a value; the lines below then replace
            // most of what it set.
            Inicjalizacja();
            _historia = historia;
            // Both constructor arguments of HistoriaZlecenia get the same _historia; this object
            // later supplies addresses by contractor ID and the assortment behind a position.
            _historiaZlecenia = new HistoriaZlecenia(_historia,_historia);
            _wartosci = wartosci;
            _kraje = kraje;
            CzyPodglad = czyPodlad;
            // Each list is copied into a new ObservableCollection, so adding or removing items
            // here leaves the order's own lists unchanged until ZapiszExecute pushes them back.
            // The items are the same objects, so changes made on an item, such as a deletion mark
            // through Audyt, reach the order at once.
            PozycjeZlecenia = new System.Collections.ObjectModel.ObservableCollection<Pozycja>(zlecenie.Pozycje);
            StatusyZlecenia = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.COMON.StatusWewnetrzny>(zlecenie.Statusy);
            UwagiZlecenia = new System.Collections.ObjectModel.ObservableCollection<Uwaga>(zlecenie.Uwagi);
            PlatnosciZlecenia = new System.Collections.ObjectModel.ObservableCollection<Platnosc>(zlecenie.Platnosci);
            // The dictionary collections must be filled before the two ID lookups below, which
            // search them.
            RodzajeZlecenia = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>(rodzajeZlecenia);
            RodzajeStatusu = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>(rodzajeStatusu);
            RodzajeUwagi = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>(rodzajeUwagi);
            RodzajePlatnosci = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>(rodzajePlatnosci);
            StawkiVAT = new System.Collections.ObjectModel.ObservableCollection<StawkaPodatku>(stawkiVAT);
            RodzajePriorytetu = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika>(rodzajePriorytetu);
            // The setter stores the object passed in, so the two lookups below change the caller's
            // ZleceniePelne.
            Zlecenie = zlecenie;
            // Replaces Rodzaj with the RodzajeZlecenia entry that has the same ID, so the order
            // points at an instance held by that list; with no match FirstOrDefault yields null,
            // and a null Rodzaj on the incoming order throws when ID is read.
            Zlecenie.Rodzaj = RodzajeZlecenia.Where(r => r.ID == zlecenie.Rodzaj.ID).FirstOrDefault();
            // Same lookup for Priorytet against RodzajePriorytetu.
            Zlecenie.Priorytet = RodzajePriorytetu.Where(p => p.ID == zlecenie.Priorytet.ID).FirstOrDefault();
            // _filtry is only handed on to ListaKontrahentowViewModel when a contractor is being
            // picked.
            _filtry = filtry;
        }

        /// <summary>
        /// Gives the working lists and the country and value lists empty instances, so bindings and
        /// the full constructor start from non-null collections.
        /// </summary>
        private void Inicjalizacja()
        {
            _wartosci = new List<ModelSTD.SLOWNIKI.WartoscSlownika>();
            _kraje = new List<ModelSTD.SLOWNIKI.Kraj>();
            CzyPodglad = false;
            PozycjeZlecenia = new System.Collections.ObjectModel.ObservableCollection<Pozycja>();
            StatusyZlecenia = new System.Collections.ObjectModel.ObservableCollection<ModelSTD.COMON.StatusWewnetrzny>();
            UwagiZlecenia = new System.Collections.ObjectModel.ObservableCollection<Uwaga>();
            PlatnosciZlecenia = new System.Collections.ObjectModel.ObservableCollection<Platnosc>();
        }
        #endregion

        #region ZMIENNE
        /// <summary>
        /// Passed to the contractor and assortment dialogs and wrapped by _historiaZlecenia.
        /// </summary>
        private Historia _historia;
        /// <summary>
        /// Source of a contractor's addresses and of the assortment behind a position.
        /// </summary>
        private HistoriaZlecenia _historiaZlecenia;
        /// <summary>
        /// _wartosci and _kraje are handed on unchanged to the contractor, address and assortment
        /// dialogs.
        /// </summary>
        private List<ModelSTD.SLOWNIKI.WartoscSlownika> _wartosci;
        private List<ModelSTD.SLOWNIKI.Kraj> _kraje;
        private FiltryAplikacji _filtry;
        private bool _czyPodglad;
        /// <summary>
        /// The order being edited; the constructor adjusts its Rodzaj and Priorytet, and
        /// ZapiszExecute writes the working lists into it.
        /// </summary>
        private ZleceniePelne _zlecenie;
        /// <summary>
        /// Set to true only by ZapiszExecute; Anuluj leaves it as it is.
        /// </summary>
        private bool _czyZapisane;
        private ObservableCollection<Pozycja> _pozycjeZlecenia;
        private Pozycja _wybranaPozycja;
        private ObservableCollection<Platnosc> _platnosciZlecenia;
        private Platnosc _wybranaPlatnosc;
        private ObservableCollection<ModelSTD.COMON.StatusWewnetrzny> _statusyZlecenia;
        private ModelSTD.COMON.StatusWewnetrzny _wybranyStatus;
        private ObservableCollection<Uwaga> _uwagiZlecenia;
        private Uwaga _wybranaUwaga;
        private ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> _rodzajePriorytetu;
        private ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> _rodzajeZlecenia;
        private ObservableCollection<Model.SLOWNIKI.StawkaPodatku> _stawkiVAT;
        private ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> _rodzajePlatnosci;
        private ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> _rodzajeUwagi;
        private ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> _rodzajeStatusu;
        #endregion

        #region WLASCIWOSCI
        /// <summary>
        /// Właściwośc określa czy jest to okno właściwości czy podglądu
        /// </summary>
        public bool CzyPodglad
        {
            get
            {
                return _czyPodglad;
            }
            // Every command whose CanExecute reads CzyPodglad is announced again, because a
            // command property returns a new RelayCommand on each read; the binding re-reads it
            // and gets one whose CanExecute sees the new value. Example: switching to preview
            // makes Zapisz return a command whose CanZapiszExecute is false.
            set
            {
                if (_czyPodglad == value)
                {
                    return;
                }
                _czyPodglad = value;
                OnPropertyChanged(nameof(WybierzZleceniodawce));
                OnPropertyChanged(nameof(WybierzAdresZaladunku));
                OnPropertyChanged(nameof(WybierzOdbiorce));
                OnPropertyChanged(nameof(WybierzAdresDostawy));
                OnPropertyChanged(nameof(DodajPozycje));
                OnPropertyChanged(nameof(EdycjaPozycji));
                OnPropertyChanged(nameof(UsunPozycje));
                OnPropertyChanged(nameof(DodajStatus));
                OnPropertyChanged(nameof(PodgladStatusu));
                OnPropertyChanged(nameof(EdytujStatus));
                OnPropertyChanged(nameof(UsunStatus));
                OnPropertyChanged(nameof(DodajUwage));
                OnPropertyChanged(nameof(PodgladUwagi));
                OnPropertyChanged(nameof(EdytujUwage));
                OnPropertyChanged(nameof(UsunUwage));
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(CzyPodglad));
            }
        }

        /// <summary>
        /// Właściwość opisująca zlecenie
        /// </summary>
        public ZleceniePelne Zlecenie
        {
            get => _zlecenie;
            // Re-announces the picker commands, whose address variants read the order's client and
            // recipient, and the add and save commands that read Zlecenie when they run.
            set
            {
                if (Equals(_zlecenie, value))
                    return;

                _zlecenie = value;

                OnPropertyChanged(nameof(WybierzZleceniodawce));
                OnPropertyChanged(nameof(WybierzAdresZaladunku));
                OnPropertyChanged(nameof(WybierzOdbiorce));
                OnPropertyChanged(nameof(WybierzAdresDostawy));
                OnPropertyChanged(nameof(DodajPozycje));
                OnPropertyChanged(nameof(DodajStatus));
                OnPropertyChanged(nameof(DodajUwage));
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(Zlecenie));
            }
        }

        /// <summary>
        /// Właściwość opisująca czy zawartość jest zapisana
        /// </summary>
        public bool CzyZapisane
        {
            get => _czyZapisane;
            // Raises only its own name; no command depends on it.
            set
            {
                if (_czyZapisane == value)
                    return;

                _czyZapisane = value;
                OnPropertyChanged(nameof(CzyZapisane));
            }
        }

        /// <summary>
        /// Replacing the whole collection re-announces the position commands and Zapisz; Add and
        /// Remove on the collection are reported by the collection itself.
        /// </summary>
        public ObservableCollection<Pozycja> PozycjeZlecenia
        {
            get => _pozycjeZlecenia;
            set
            {
                if (Equals(_pozycjeZlecenia, value))
                    return;
                _pozycjeZlecenia = value;
                OnPropertyChanged(nameof(DodajPozycje));
                OnPropertyChanged(nameof(EdycjaPozycji));
                OnPropertyChanged(nameof(UsunPozycje));
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(PozycjeZlecenia));
            }
        }

        /// <summary>
        /// Właściwośc określa wybraną pozycję
        /// </summary>
        public Pozycja WybranaPozycja
        {
            get => _wybranaPozycja;
            // The selection gates preview, edit and delete of a position; preview is the only one
            // of the three that does not also require CzyPodglad false.
            set
            {
                if (Equals(_wybranaPozycja, value))
                    return;

                _wybranaPozycja = value;
                OnPropertyChanged(nameof(PodgladPozycji));
                OnPropertyChanged(nameof(EdycjaPozycji));
                OnPropertyChanged(nameof(UsunPozycje));
                OnPropertyChanged(nameof(WybranaPozycja));
            }
        }

        /// <summary>
        /// Payments are only carried through to ZapiszExecute; no command here adds, edits or
        /// removes one.
        /// </summary>
        public ObservableCollection<Platnosc> PlatnosciZlecenia
        {
            get => _platnosciZlecenia;
            set
            {
                if (Equals(_platnosciZlecenia, value))
                    return;
                _platnosciZlecenia = value;
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(PlatnosciZlecenia));
            }
        }

        /// <summary>
        /// Właściwośc określa aktualną platnosc
        /// </summary>
        public Platnosc WybranaPlatnosc
        {
            get => _wybranaPlatnosc;
            // Raises only its own name; no command reads it.
            set
            {
                if (Equals(_wybranaPlatnosc, value))
                    return;

                _wybranaPlatnosc = value;
                OnPropertyChanged(nameof(WybranaPlatnosc));
            }
        }

        /// <summary>
        /// Właściwośc określa statusy zlecenia
        /// </summary>
        public ObservableCollection<ModelSTD.COMON.StatusWewnetrzny> StatusyZlecenia
        {
            get => _statusyZlecenia;
            // Replacing the status list re-announces the status commands and Zapisz.
            set
            {
                if (Equals(_statusyZlecenia, value))
                    return;
                _statusyZlecenia = value;
                OnPropertyChanged(nameof(DodajStatus));
                OnPropertyChanged(nameof(EdytujStatus));
                OnPropertyChanged(nameof(UsunStatus));
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(StatusyZlecenia));
            }
        }

        /// <summary>
        /// Właściwośc określa aktualny status
        /// </summary>
        public ModelSTD.COMON.StatusWewnetrzny WybranyStatus
        {
            get => _wybranyStatus;
            // Gates PodgladStatusu, EdytujStatus and UsunStatus, each of which also needs
            // CzyPodglad false.
            set
            {
                if (Equals(_wybranyStatus, value))
                    return;

                _wybranyStatus = value;
                OnPropertyChanged(nameof(PodgladStatusu));
                OnPropertyChanged(nameof(EdytujStatus));
                OnPropertyChanged(nameof(UsunStatus));
                OnPropertyChanged(nameof(WybranyStatus));
            }
        }

        /// <summary>
        /// Właściwośc określa uwagi zlecenia
        /// </summary>
        public ObservableCollection<Uwaga> UwagiZlecenia
        {
            get => _uwagiZlecenia;
            // Replacing the note list re-announces the note commands and Zapisz.
            set
            {
                if (Equals(_uwagiZlecenia, value))
                    return;
                _uwagiZlecenia = value;
                OnPropertyChanged(nameof(DodajUwage));
                OnPropertyChanged(nameof(EdytujUwage));
                OnPropertyChanged(nameof(UsunUwage));
                OnPropertyChanged(nameof(Zapisz));
                OnPropertyChanged(nameof(UwagiZlecenia));
            }
        }

        /// <summary>
        /// Właściwośc określa aktualną uwagę
        /// </summary>
        public Uwaga WybranaUwaga
        {
            get => _wybranaUwaga;
            // Gates PodgladUwagi, EdytujUwage and UsunUwage, each of which also needs CzyPodglad
            // false.
            set
            {
                if (Equals(_wybranaUwaga, value))
                    return;

                _wybranaUwaga = value;

                OnPropertyChanged(nameof(PodgladUwagi));
                OnPropertyChanged(nameof(EdytujUwage));
                OnPropertyChanged(nameof(UsunUwage));
                OnPropertyChanged(nameof(WybranaUwaga));
            }
        }

        /// <summary>
        /// Właściwośc określa rodzaje priorytetu przesyłki
        /// </summary>
        public ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> RodzajePriorytetu
        {
            get => _rodzajePriorytetu;
            // Filled once by the constructor; Zlecenie.Priorytet is set to one of its instances.
            set
            {
                if (Equals(_rodzajePriorytetu, value))
                    return;
                _rodzajePriorytetu = value;
                OnPropertyChanged(nameof(RodzajePriorytetu));
            }
        }

        /// <summary>
        /// Właściwośc określa rodzaje zleceń
        /// </summary>
        public ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> RodzajeZlecenia
        {
            get => _rodzajeZlecenia;
            // Filled once by the constructor; Zlecenie.Rodzaj is set to one of its instances, and
            // new positions copy that value into RodzajObiektu.
            set
            {
                if (Equals(_rodzajeZlecenia, value))
                    return;
                _rodzajeZlecenia = value;
                OnPropertyChanged(nameof(RodzajeZlecenia));
            }
        }


        /// <summary>
        /// Właściwośc określa rodzaje stawek vat
        /// </summary>
        public ObservableCollection<Model.SLOWNIKI.StawkaPodatku> StawkiVAT
        {
            get => _stawkiVAT;
            // The VAT rates go to the assortment dialog and to every PozycjaViewModel, so the
            // position commands are re-announced when the list is replaced.
            set
            {
                if (Equals(_stawkiVAT, value))
                    return;
                _stawkiVAT = value;
                OnPropertyChanged(nameof(DodajPozycje));
                OnPropertyChanged(nameof(PodgladPozycji));
                OnPropertyChanged(nameof(EdycjaPozycji));
                OnPropertyChanged(nameof(StawkiVAT));
            }
        }

        /// <summary>
        /// Właściwośc określa rodzaje platnosci 
        /// </summary>
        public ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> RodzajePlatnosci
        {
            get => _rodzajePlatnosci;
            set
            {
                if (Equals(_rodzajePlatnosci, value))
                    return;
                _rodzajePlatnosci = value;
                OnPropertyChanged(nameof(RodzajePlatnosci));
            }
        }

        /// <summary>
        /// Właściwośc określa rodzaje uwagi zlecenia
        /// </summary>
        public ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> RodzajeUwagi
        {
            get => _rodzajeUwagi;
            // Its first entry is the default kind of a new note, and each note dialog receives the
            // whole list.
            set
            {
                if (Equals(_rodzajeUwagi, value))
                    return;
                _rodzajeUwagi = value;
                OnPropertyChanged(nameof(DodajUwage));
                OnPropertyChanged(nameof(PodgladUwagi));
                OnPropertyChanged(nameof(EdytujUwage));
                OnPropertyChanged(nameof(RodzajeUwagi));
            }
        }

        /// <summary>
        /// Właściwośc określa rodzaje statusu zlecenia
        /// </summary>
        public ObservableCollection<ModelSTD.SLOWNIKI.WartoscSlownika> RodzajeStatusu
        {
            get => _rodzajeStatusu;
            // Its first entry is the default kind of a new status, and each status dialog receives
            // the whole list.
            set
            {
                if (Equals(_rodzajeStatusu, value))
                    return;
                _rodzajeStatusu = value;
                OnPropertyChanged(nameof(DodajStatus));
                OnPropertyChanged(nameof(PodgladStatusu));
                OnPropertyChanged(nameof(EdytujStatus));
                OnPropertyChanged(nameof(RodzajeStatusu));
            }
        }
        #endregion

        #region KOMENDY

        /// <summary>
        /// Komenda wybiera zleceniodawce
        /// </summary>
        public ICommand WybierzZleceniodawce => new RelayCommand(WybierzZleceniodawceExecute, CanWybierzZleceniodawceExecute);
        /// <summary>
        /// Picking a client is blocked only by preview mode.
        /// </summary>
        public bool CanWybierzZleceniodawceExecute() => !CzyPodglad;
        /// <summary>
        /// Builds a fresh contractor list from _historia and _filtry, shows the picker modally and
        /// copies the chosen contractor into the order only if the dialog reports a choice; closing
        /// it otherwise changes nothing.
        /// </summary>
        public void WybierzZleceniodawceExecute()
        {
            ListaKontrahentowViewModel listaKontrahentów = new ListaKontrahentowViewModel(_historia,_filtry);
            WyborKontrahentaViewModel model = new WyborKontrahentaViewModel(_historia, _wartosci, _kraje,listaKontrahentów);
            new WyborKontrahentaView(model).ShowDialog();
            if (model.CzyWybrano)
                Zlecenie.Zleceniodawca = model.WybranyKontrahent;
        }

        /// <summary>
        /// Komenda wybiera adres zaladunku
        /// </summary>
        public ICommand WybierzAdresZaladunku => new RelayCommand(WybierzAdresZaladunkuExecute, CanWybierzAdresZaladunkuExecute);
        /// <summary>
        /// Evaluates as (!CzyPodglad &amp;&amp; Zleceniodawca != null) ? ID &gt; 0 : false, so it
        /// is enabled only outside preview with a client whose ID is positive. Example: a client
        /// with ID 0 keeps it disabled, since the addresses are fetched by that ID.
        /// </summary>
        public bool CanWybierzAdresZaladunkuExecute() => !CzyPodglad && Zlecenie?.Zleceniodawca != null ? Zlecenie?.Zleceniodawca.ID > 0 : false;
        /// <summary>
        /// Loads the client's addresses through _historiaZlecenia, offers them in a modal picker
        /// and sets MiejsceZaladunku only when a choice was made.
        /// </summary>
        public void WybierzAdresZaladunkuExecute()
        {
            ListaAdresowViewModel listaAdresow = new ListaAdresowViewModel(_historiaZlecenia.PobierzAdresy(Zlecenie.Zleceniodawca.ID, _kraje, _wartosci), _wartosci, _kraje,true);
            WyborAdresuViewModel model = new WyborAdresuViewModel(listaAdresow);
            new WyborAdresuView(model).ShowDialog();
            if (model.CzyWybrano)
                Zlecenie.MiejsceZaladunku = model.WyranyAdres;
        }

        /// <summary>
        /// Komenda wybiera odbiorce
        /// </summary>
        public ICommand WybierzOdbiorce => new RelayCommand(WybierzOdbiorceExecute, CanWybierzOdbiorceExecute);
        public bool CanWybierzOdbiorceExecute() => !CzyPodglad;
        /// <summary>
        /// Same flow as picking the client, but the chosen contractor becomes Odbiorca.
        /// </summary>
        public void WybierzOdbiorceExecute()
        {
            ListaKontrahentowViewModel listaKontrahentów = new ListaKontrahentowViewModel(_historia, _filtry);
            WyborKontrahentaViewModel model = new WyborKontrahentaViewModel(_historia, _wartosci, _kraje, listaKontrahentów);
            new WyborKontrahentaView(model).ShowDialog();
            if (model.CzyWybrano)
                Zlecenie.Odbiorca = model.WybranyKontrahent;
        }

        /// <summary>
        /// Komenda wybiera adres dostawy
        /// </summary>
        public ICommand WybierzAdresDostawy => new RelayCommand(WybierzAdresDostawyExecute, CanWybierzAdresDostawyExecute);
        /// <summary>
        /// Same rule as for the loading address, applied to Odbiorca.
        /// </summary>
        public bool CanWybierzAdresDostawyExecute() => !CzyPodglad && Zlecenie?.Odbiorca != null ? Zlecenie?.Odbiorca.ID > 0 : false;
        /// <summary>
        /// Offers the addresses of Odbiorca; the choice becomes MiejsceDostawy.
        /// </summary>
        public void WybierzAdresDostawyExecute()
        {
            ListaAdresowViewModel listaAdresow = new ListaAdresowViewModel(_historiaZlecenia.PobierzAdresy(Zlecenie.Odbiorca.ID, _kraje, _wartosci), _wartosci, _kraje, true);
            WyborAdresuViewModel model = new WyborAdresuViewModel(listaAdresow);
            new WyborAdresuView(model).ShowDialog();
            if (model.CzyWybrano)
                Zlecenie.MiejsceDostawy = model.WyranyAdres;
        }

        /// <summary>
        /// Komenda doadaje pozycje
        /// </summary>
        public ICommand DodajPozycje => new RelayCommand(DodajPozycjeExecute, CanDodajPozycjeExecute);
        public bool CanDodajPozycjeExecute() => !CzyPodglad;
        /// <summary>
        /// Two modal steps: choose an assortment, then confirm a prefilled position in PozycjaView.
        /// The position enters the working list only when the second dialog reports it saved;
        /// leaving the first one with WybranyAsortyment null ends the command.
        /// </summary>
        public void DodajPozycjeExecute()
        {
            ListaAsortymentowViewModel listaAsortymenty = new ListaAsortymentowViewModel(_historia);
            WyborAsortymentuViewModel model = new WyborAsortymentuViewModel(_historia, _wartosci,StawkiVAT.ToList(),listaAsortymenty);
            new WyborAsortymentuView(model).ShowDialog();
            if (model.WybranyAsortyment != null)
            {
                // Prices, VAT rate, symbol and name are copied from the chosen assortment and
                // quantity starts at 1; ID is left at its default, which UsunPozycjeExecute checks
                // to decide between removing and marking.
                Pozycja pozycja = new Pozycja()
                {
                    IdObiektu = Zlecenie.ID,
                    IdAsortymentu = model.WybranyAsortyment.ID,
                    RodzajObiektu = Zlecenie.Rodzaj,
                    Audyt = new ModelSTD.COMMON.DaneAudytowe(1),
                    CenaNetto = model.WybranyAsortyment.CenaNetto,
                    CenaBrutto = model.WybranyAsortyment.CenaBrutto,
                    StawkaVAT = model.WybranyAsortyment.StawkaVAT,
                    Ilosc = 1,
                    Symbol = model.WybranyAsortyment.Symbol,
                    Nazwa = model.WybranyAsortyment.Nazwa
                };
                // The same pozycja instance given to the dialog is the one added to the list after
                // saving.
                PozycjaViewModel pozycjaVM = new PozycjaViewModel(pozycja, model.WybranyAsortyment, false,StawkiVAT);
                new PozycjaView(pozycjaVM).ShowDialog();
                if (pozycjaVM.CzyZapisane)
                {
                    PozycjeZlecenia.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Komenda wyswietla podglad pozycje
        /// </summary>
        public ICommand PodgladPozycji => new RelayCommand(PodgladPozycjiExecute, CanPodgladPozycjiExecute);
        /// <summary>
        /// Needs only a selection, so unlike the other position commands it stays available in
        /// preview mode.
        /// </summary>
        public bool CanPodgladPozycjiExecute() => WybranaPozycja != null;
        public void PodgladPozycjiExecute()
        {
            // The assortment is fetched again by IdAsortymentu rather than kept from when the
            // position was added.
            Asortyment asortyment = _historiaZlecenia.PobierzAsortyment(WybranaPozycja.IdAsortymentu, StawkiVAT.ToList(), _wartosci) ;
            // Passes the selected object itself, with true where the adding and editing commands
            // pass false; nothing is read back afterwards.
            PozycjaViewModel model = new PozycjaViewModel(WybranaPozycja, asortyment, true, StawkiVAT);
            new PozycjaView(model).ShowDialog();
            
        }

        /// <summary>
        /// Komenda wyswietla edytuj pozycje
        /// </summary>
        public ICommand EdycjaPozycji => new RelayCommand(EdycjaPozycjiExecute, CanEdycjaPozycjiExecute);
        public bool CanEdycjaPozycjiExecute() => WybranaPozycja != null && !CzyPodglad;
        public void EdycjaPozycjiExecute()
        {
            // The dialog works on a clone, so cancelling leaves the listed position untouched.
            Pozycja pozycja = (Pozycja)WybranaPozycja.Clone();
            Asortyment asortyment = _historiaZlecenia.PobierzAsortyment(WybranaPozycja.IdAsortymentu, StawkiVAT.ToList(), _wartosci);
            PozycjaViewModel model = new PozycjaViewModel(pozycja, asortyment, false, StawkiVAT);
            new PozycjaView(model).ShowDialog();
            if (model.CzyZapisane)
            {
                // On save the original is removed and the clone appended, so an edited position
                // moves to the end of the list.
                PozycjeZlecenia.Remove(WybranaPozycja);
                PozycjeZlecenia.Add(pozycja);
            }
        }

        /// <summary>
        /// Komenda usun pozycje
        /// </summary>
        public ICommand UsunPozycje => new RelayCommand(UsunPozycjeExecute, CanUsunPozycjeExecute);
        /// <summary>
        /// Deleting needs edit mode, a selection and an active audit record.
        /// </summary>
        public bool CanUsunPozycjeExecute() => !CzyPodglad && WybranaPozycja != null && WybranaPozycja.Audyt.CzyAktywny;
        public void UsunPozycjeExecute()
        {
            // A position with ID 0 is dropped from the working list; any other stays in it and is
            // only marked through its Audyt, so ZapiszExecute still passes it on to the order.
            if (WybranaPozycja.ID == 0)
            {
                PozycjeZlecenia.Remove(WybranaPozycja);
            }
            else
            {
                WybranaPozycja.Audyt.Usuniete(0);             
            }
        }

        /// <summary>
        /// Komenda dodaje status
        /// </summary>
        public ICommand DodajStatus => new RelayCommand(DodajStatusExecute, CanDodajStatusExecute);
        public bool CanDodajStatusExecute() => !CzyPodglad;
        public void DodajStatusExecute()
        {
            // The permission check for adding a status runs before anything is built or shown.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieDodajStatus);
            // The new status is dated today, tied to this order's ID and object kind, and defaults
            // to the first status kind; RodzajeStatusu must hold at least one entry or the indexer
            // throws.
            ModelSTD.COMON.StatusWewnetrzny status = new ModelSTD.COMON.StatusWewnetrzny
            {
                DataStanu = DateTime.Today,
                IdObiektu = Zlecenie.ID,               
                RodzajObiektu = ModelSTD.COMMON.ENUMS.RodzajObiektu.Zlecenie,
                Audyt = new ModelSTD.COMMON.DaneAudytowe(), 
                Rodzaj = RodzajeStatusu[0]
            };
            StatusViewModel model = new StatusViewModel(status, false, RodzajeStatusu);
            new StatusView(model).ShowDialog();
            // The status enters the working list only if its dialog reports it saved.
            if (model.CzyZapisane)
            {
                StatusyZlecenia.Add(status);               
            }
        }

        /// <summary>
        /// Komenda wyswietla podglad statusu
        /// </summary>
        public ICommand PodgladStatusu => new RelayCommand(PodgladStatusuExecute, CanPodgladStatusuExecute);
        /// <summary>
        /// Unlike viewing a position, viewing a status is disabled in preview mode.
        /// </summary>
        public bool CanPodgladStatusuExecute() => !CzyPodglad && WybranyStatus != null;
        public void PodgladStatusuExecute()
        {
          
            // The dialog gets a clone, so nothing done there reaches the listed status.
            StatusViewModel model = new StatusViewModel((ModelSTD.COMON.StatusWewnetrzny)WybranyStatus.Clone(), true, RodzajeStatusu);
            new StatusView(model).ShowDialog();          
        }

        /// <summary>
        /// Komenda wyswietla statusu
        /// </summary>
        public ICommand EdytujStatus => new RelayCommand(EdytujStatusExecute, CanEdytujStatusExecute);
        public bool CanEdytujStatusExecute() => !CzyPodglad && WybranyStatus != null;
        public void EdytujStatusExecute()
        {
            // Permission check for editing a status, before the clone is made.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieEdytujStatus);
            // Editing works on a clone so that cancelling leaves the original untouched.
            ModelSTD.COMON.StatusWewnetrzny status = (ModelSTD.COMON.StatusWewnetrzny)WybranyStatus.Clone();
            StatusViewModel model = new StatusViewModel(status, false, RodzajeStatusu);
            new StatusView(model).ShowDialog();
            if (model.CzyZapisane)
            {
                // On save the clone's audit data is updated through Zmienione before it replaces
                // the original, which moves the status to the end of the list.
                status.Audyt.Zmienione(0);
                StatusyZlecenia.Remove(WybranyStatus);
                StatusyZlecenia.Add(status);             
            }
        }

        /// <summary>
        /// Komenda usun statusu
        /// </summary>
        public ICommand UsunStatus => new RelayCommand(UsunStatusExecute, CanUsunStatusExecute);
        public bool CanUsunStatusExecute() => !CzyPodglad && WybranyStatus != null && WybranyStatus.Audyt.CzyAktywny;
        public void UsunStatusExecute()
        {
            // Permission check for deleting a status, before anything changes.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieUsunStatus);
            // Same split as for positions: an ID 0 status is removed, any other is marked through
            // Audyt.Usuniete, which here gets 1 where the position and note commands pass 0.
            if (WybranyStatus.ID == 0)
            {
                StatusyZlecenia.Remove(WybranyStatus);
            }
            else
            {
                WybranyStatus.Audyt.Usuniete(1);
            }
        }

        /// <summary>
        /// Komenda dodaje uwage
        /// </summary>
        public ICommand DodajUwage => new RelayCommand(DodajUwageExecute, CanDodajUwageExecute);
        public bool CanDodajUwageExecute() => !CzyPodglad;
        public void DodajUwageExecute()
        {
            // Permission check for adding a note, before anything is built.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieDodajUwage);
            // The new note is tied to this order and takes the first kind in RodzajeUwagi, which
            // must not be empty.
            Uwaga uwaga = new DorvaTor.Model.ZLECENIA.MODEL.Uwaga();
            uwaga.IdObiektu = Zlecenie.ID;
            uwaga.RodzajObiektu = ModelSTD.COMMON.ENUMS.RodzajObiektu.Zlecenie;
            uwaga.Audyt = new ModelSTD.COMMON.DaneAudytowe(0);
            uwaga.Rodzaj = RodzajeUwagi[0];
            UwagaViewModel model = new UwagaViewModel(uwaga, false, RodzajeUwagi);
            new UwagaView(model).ShowDialog();
            // The note enters the working list only if its dialog reports it saved.
            if (model.CzyZapisane)
            {
                UwagiZlecenia.Add(uwaga);           
            }
        }

        /// <summary>
        /// Komenda wyswietla podglad uwagi
        /// </summary>
        public ICommand PodgladUwagi => new RelayCommand(PodgladUwagiExecute, CanPodgladUwagiExecute);
        /// <summary>
        /// Disabled in preview mode, like the status preview.
        /// </summary>
        public bool CanPodgladUwagiExecute() => !CzyPodglad && WybranaUwaga != null;
        public void PodgladUwagiExecute()
        {
           
            // The dialog gets the result of KlonujSerializujac rather than the selected note;
            // nothing is read back.
            UwagaViewModel model = new UwagaViewModel(Model.COMON.Serializacja.KlonujSerializujac(WybranaUwaga), true, RodzajeUwagi);
            new UwagaView(model).ShowDialog();          
        }

        /// <summary>
        /// Komenda wyswietla edytuj uwage
        /// </summary>
        public ICommand EdytujUwage => new RelayCommand(EdytujUwageExecute, CanEdytujUwageExecute);
        public bool CanEdytujUwageExecute() => !CzyPodglad && WybranaUwaga != null;
        public void EdytujUwageExecute()
        {
            // Permission check for editing a note, before the clone is made.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieEdytujUwage);
            // Editing works on a clone so that cancelling leaves the listed note untouched.
            Uwaga uwaga = (Uwaga)WybranaUwaga.Clone();
            UwagaViewModel model = new UwagaViewModel(uwaga, false, RodzajeUwagi);
            new UwagaView(model).ShowDialog();
            if (model.CzyZapisane)
            {
                // Saved edits replace the original, and the copy is appended at the end of the
                // list.
                UwagiZlecenia.Remove(WybranaUwaga);
                UwagiZlecenia.Add(uwaga);           
            }
        }

        /// <summary>
        /// Komenda usun uwage
        /// </summary>
        public ICommand UsunUwage => new RelayCommand(UsunUwageExecute, CanUsunUwageExecute);
        public bool CanUsunUwageExecute() => !CzyPodglad && WybranaUwaga != null && WybranaUwaga.Audyt.CzyAktywny;
        public void UsunUwageExecute()
        {
            // Permission check for deleting a note, before anything changes.
            KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.ZlecenieUsunUwage);
            // An ID 0 note is removed from the working list; any other stays and is marked through
            // Audyt.Usuniete, so ZapiszExecute still passes it on.
            if (WybranaUwaga.ID == 0)
            {
                UwagiZlecenia.Remove(WybranaUwaga);
               
            }
            else
            {
                WybranaUwaga.Audyt.Usuniete(0);
            }

        }

        /// <summary>
        /// Komenda klikniecia przycisku zapisz
        /// </summary>
        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        private bool CanZapiszExecute() => !CzyPodglad;
        /// <summary>
        /// Pushes positions, statuses, notes and payments, in that order, from the working lists
        /// into Zlecenie, then sets CzyZapisane before closing; items removed from a list are no
        /// longer passed on, while marked ones still are.
        /// </summary>
        private void ZapiszExecute()
        {
            Zlecenie.UstawPozycje(PozycjeZlecenia.ToList());
            Zlecenie.UstawStatus(StatusyZlecenia.ToList());
            Zlecenie.DodajUwage(UwagiZlecenia.ToList());
            Zlecenie.UstawPlatnosc(PlatnosciZlecenia.ToList());
            CzyZapisane = true;
            // Closes each open window whose DataContext is this instance, which closes the window
            // showing this view model and leaves other windows open.
            foreach (Window item in Application.Current.Windows)
            {                             
                if (item.DataContext == this)
                {
                    item.Close();                   
                }
            }
        }

        /// <summary>
        /// Komenda klikniecia przycisku anluj
        /// </summary>
        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        /// <summary>
        /// Cancelling is always allowed, even in preview mode.
        /// </summary>
        private bool CanAnulujExecute() => true;
        /// <summary>
        /// Closes the bound window without pushing the working lists, so added or removed items are
        /// dropped; changes already made on shared item objects, such as deletion marks, remain on
        /// the order.
        /// </summary>
        private void AnulujExecute()
        {
            foreach (Window item in Application.Current.Windows)
            {
                if (item.DataContext == this)
                {
                    item.Close();
                }
            }
        }
        #endregion

        #region PROPERTY_CHANGED

        /// <summary>
        /// Zdarzenie zgłaszające zmianę właściwości 
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
      
        /// <summary>
        /// Metoda zgłasza zmianę właściwości nazwanej
        /// </summary>
        /// <param name="eventArgs">argumenty eventargs zawierające nazwę</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first so that a subscriber leaving between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Overload used by every setter; it wraps the property name in PropertyChangedEventArgs.
        /// </summary>
        private void OnPropertyChanged(string nazwaWlasciwosci)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
     
        #endregion

    }



}
