/*
 * Drives the assortment list screen. It searches items through a HistoriaZlecenia built on the
 * Historia passed in, keeps the results and the selected row, and opens AsortymentView dialogs to
 * add, preview and edit items. Add and edit write to the data source only after the dialog reports
 * CzyZapisane, then update ListaAsortymentow in place. Delete asks for confirmation and removes
 * the row only when the data call succeeds. Search and add depend on CzyJestPolaczenieZHistoria,
 * and preview, edit and delete depend on WybranyAsortyment; setters raise the matching command
 * names so bound buttons re-read them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.View.ASORTYMENT
{
    public class ListaAsortymentowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both fields stay null when the parameterless constructor is used; only the Historia
        /// constructor sets them.
        /// </summary>
        private Historia _historia;
        private HistoriaZlecenia _historiaZlecenia;

        #region Konstuktor


        /// <summary>
        /// Leaves the connection flag false, so search and add stay disabled and the list stays
        /// empty.
        /// </summary>
        public ListaAsortymentowViewModel()
        {
            Inicjalizacja();
        }

        public ListaAsortymentowViewModel(Historia historia)
        {
            Inicjalizacja();
            _historia = historia;
            _historiaZlecenia = new HistoriaZlecenia(historia, historia);
            // Setting this raises the Wyszukaj and DodajAsortyment notifications, so those
            // commands reflect the connection state before the first search.
            CzyJestPolaczenieZHistoria = _historia.CzyPolaczeniePrawidlowe;
            // Kinds come only from the assortment-kind dictionary; active and inactive entries are
            // both kept here.
            List<WartoscSlownika> rodzajeAsortymentu = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajAsortymentu).ToList();
            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>(rodzajeAsortymentu);

            // The first search runs at once only with a valid connection, which is also what
            // CanWyszukajExecute checks; otherwise the empty list from Inicjalizacja remains.
            if (CzyJestPolaczenieZHistoria && CanWyszukajExecute())
            {
                WyszukajExecute();
            }
        }

        private void Inicjalizacja()
        {
            // Fresh default parameters, so a search run from the constructor has a non-null
            // Parametry.
            Parametry = new ParametryWyszukiwaniaAsortymentu();
            RodzajeAsortymentu = new ObservableCollection<WartoscSlownika>();
            ListaAsortymentow = new ObservableCollection<Asortyment>();
            

        }

        #endregion

        /// <summary>
        /// Pole ListAsortymentowViewModel Parametry wyszukiwania w tabeli asortymentu
        /// </summary>
        private ParametryWyszukiwaniaAsortymentu _parametry;
        /// <summary>
        /// Własność Parametry pola ListAsortymentowViewModel
        /// </summary>
        public ParametryWyszukiwaniaAsortymentu Parametry
        {
            get { return _parametry; }
            set
            {
                if (Equals(_parametry, value)) return; _parametry = value;

                // Wyszukaj is raised along with Parametry, so bound buttons fetch a fresh command
                // object.
                RaisePropertyChanged(PropertyChangedEventArgsCache.Wyszukaj);
                RaisePropertyChanged(PropertyChangedEventArgsCache.Parametry);
            }
        }


        /// <summary>
        /// Pole ListAsortymentowViewModel Określa czy tworzone połaczenie z bazą za pomocą legacy z ps_histroia jest prawidłowe
        /// </summary>
        private bool _czyJestPolaczenieZHistoria;
        /// <summary>
        /// Własność CzyJestPolaczenieZHistoria pola ListAsortymentowViewModel
        /// </summary>
        public bool CzyJestPolaczenieZHistoria
        {
            get { return _czyJestPolaczenieZHistoria; }
            set
            {
                if (_czyJestPolaczenieZHistoria == value) return;
                _czyJestPolaczenieZHistoria = value;
                RaisePropertyChanged(PropertyChangedEventArgsCache.Wyszukaj);
                RaisePropertyChanged(PropertyChangedEventArgsCache.DodajAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.CzyJestPolaczenieZHistoria);
            }
        }

        /// <summary>
        /// Pole ListAsortymentowViewModel Lista asortymentów
        /// </summary>
        private ObservableCollection<Asortyment> _listaAsortymentow;
        /// <summary>
        /// Własność ListaAsortymentow pola ListAsortymentowViewModel
        /// </summary>
        public ObservableCollection<Asortyment> ListaAsortymentow
        {
            get { return _listaAsortymentow; }
            set
            {
                if (Equals(_listaAsortymentow, value)) return;
                _listaAsortymentow = value;
                // Each command getter returns a new RelayCommand, so raising these names makes
                // bindings fetch new commands and re-evaluate which actions the new list allows.
                RaisePropertyChanged(PropertyChangedEventArgsCache.DodajAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.EdytujAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.UsunAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.ListaAsortymentow);
            }
        }

        /// <summary>
        /// Pole ListAsortymentowViewModel zaznaczony asortyment w GridControl
        /// </summary>
        private Asortyment _wybranyAsortyment;
        /// <summary>
        /// Własność WybranyAsortyment pola ListAsortymentowViewModel
        /// </summary>
        public Asortyment WybranyAsortyment
        {
            get { return _wybranyAsortyment; }
            set
            {
                if (Equals(_wybranyAsortyment, value)) return;
                _wybranyAsortyment = value;
                // Selection drives preview, edit and delete, so their command names are raised
                // whenever it changes, including to null.
                RaisePropertyChanged(PropertyChangedEventArgsCache.PodgladAsortymentu);
                RaisePropertyChanged(PropertyChangedEventArgsCache.EdytujAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.UsunAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.WybranyAsortyment);
            }
        }

        /// <summary>
        /// Pole ListAsortymentowViewModel przechowujące listę rodzajów asortymentu (jako WartoscSlownika)
        /// </summary>
        private ObservableCollection<WartoscSlownika> _rodzajeAsortymentu;
        /// <summary>
        /// Własność RodzajeAsortymentu pola ListAsortymentowViewModel
        /// </summary>
        public ObservableCollection<WartoscSlownika> RodzajeAsortymentu
        {
            get { return _rodzajeAsortymentu; }
            set
            {
                if (Equals(_rodzajeAsortymentu, value)) return;
                _rodzajeAsortymentu = value;
                RaisePropertyChanged(PropertyChangedEventArgsCache.DodajAsortyment);
                RaisePropertyChanged(PropertyChangedEventArgsCache.RodzajeAsortymentu);
            }
        }

        /// <summary>
        /// Pole ListAsortymentowViewModel Komenda wyszukuje asortyment
        /// </summary>
        public ICommand Wyszukaj
        {
            get { return new RelayCommand(WyszukajExecute, CanWyszukajExecute); }
        }

        /// <summary>
        /// Metoda sprawdza, czy można wyszukiwać asortyment 
        /// </summary>
        public bool CanWyszukajExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }

        /// <summary>
        /// Metoda wyszukująca asortyment
        /// </summary>
        public void WyszukajExecute()
        {
            // The result replaces the whole list with a new collection rather than editing the old
            // one, so the setter's notifications fire; WybranyAsortyment is not reset here.
            var lasort = _historiaZlecenia.PobierzAsortymenty(Parametry, _historia.WartosciSlownikowe,_historia.StawkiVAT, 100);
            ListaAsortymentow = new ObservableCollection<Asortyment>(lasort);
        }
          /// <summary>
        /// Komenda dodająca asortyment
        /// </summary>
        public ICommand DodajAsortyment
        {
            get { return new RelayCommand(DodajAsortymentExecute, CanDodajAsortymentExecute); }
        }
        /// <summary>
        /// Metoda sprawdzająca, czy można dodawać asortymenty
        /// </summary>
        public bool CanDodajAsortymentExecute()
        {
            return CzyJestPolaczenieZHistoria;
        }
        /// <summary>
        /// Metoda dodająca asortyment
        /// </summary>
        public void DodajAsortymentExecute()
        {
            Asortyment nowyAsortyment = new Asortyment();
            nowyAsortyment.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);
            // Defaults to the first active kind and the first active VAT rate in list order;
            // either stays null when none is active.
            nowyAsortyment.Rodzaj = RodzajeAsortymentu.FirstOrDefault(x => x.Audyt.CzyAktywny);
            nowyAsortyment.StawkaVAT = _historia.StawkiVAT.FirstOrDefault(x => x.Audyt.CzyAktywny);

            // The dialog reopens after an exception once it has been shown, with the same
            // nowyAsortyment, so the user's entries survive. The loop ends on a successful save,
            // a cancel, or an exception raised before the dialog could be shown.
            bool flaga = false;
            do
            {
                bool czyPokazano = false;
                try
                {
                    // A new view model and window are built on each pass while nowyAsortyment is
                    // reused. Only active VAT rates and dictionary values are offered, so the
                    // defaults chosen above are found again by ID among them.
                    AsortymentViewModel avm = new AsortymentViewModel(nowyAsortyment, _historia.StawkiVAT.Where(x => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny).ToList(), false);
                    var asortimentwindow = new AsortymentView(avm);

                    // Marked just before ShowDialog. An exception from building the view model or
                    // window ends the loop, while one thrown later, for example by
                    // DodajAsortyment, reopens the dialog.
                    czyPokazano = true;
                    asortimentwindow.ShowDialog();

                    if (avm.CzyZapisane)
                    {
                        // The ID returned by the data call is stored before the item is added to
                        // the list; if that call throws, nothing is added and the dialog reopens.
                        nowyAsortyment.ID = _historiaZlecenia.DodajAsortyment(nowyAsortyment);
                        flaga = true;
                        ListaAsortymentow.Add(nowyAsortyment);
                    }
                    else
                    {
                        // Any close without save ends the loop with no write and no list change.
                        flaga = true;
                    }
                }

                catch (Exception e)
                {
                    var bladWindow = new BladViev(new BladVievModel(e, "Przy próbie dodawania asrotymentu wystąpiły błędy"));
                    bladWindow.ShowDialog();
                    // Trace: a failure before the dialog was shown leaves czyPokazano false, so
                    // flaga becomes true and the loop exits; a failure after showing sets flaga
                    // false and the dialog opens again.
                    flaga = !czyPokazano;
                }
            } while (!flaga);

        }

        /// <summary>
        /// Komenda wyświetlania podglądu asortymentu
        /// </summary>
        public ICommand PodgladAsortymentu
        {
            get { return new RelayCommand(PodgladAsortymentuExecute, CanPodgladAsortymentuExecute); }
        }
        /// <summary>
        /// Metoda sprawdzająca, czy można wyświetlić podgląd asortymentu
        /// </summary>
        public bool CanPodgladAsortymentuExecute()
        {
            return WybranyAsortyment != null;
        }
        /// <summary>
        /// Metoda wyświetlająca podgląd asortymentu
        /// </summary>
        public void PodgladAsortymentuExecute()
        {
            // Preview passes the full, unfiltered VAT and dictionary lists, so inactive kinds and
            // rates still match by ID. It works on the selected object itself, whose Rodzaj and
            // StawkaVAT are replaced with those matching instances.
            AsortymentViewModel avm = new AsortymentViewModel(WybranyAsortyment, _historia.StawkiVAT, _historia.WartosciSlownikowe, true);
            var asortimentwindow = new AsortymentView(avm);
            asortimentwindow.ShowDialog();
        }


        /// <summary>
        /// Komenda edytująca asortyment
        /// </summary>
        public ICommand EdytujAsortyment
        {
            get { return new RelayCommand(EdytujAsortymentExecute, CanEdytujAsortymentExecute); }
        }
        
        /// <summary>
        /// Metoda sprawdzająca, czy można edytować asortyment
        /// </summary>
        public bool CanEdytujAsortymentExecute()
        {
            return WybranyAsortyment != null;
        }
        /// <summary>
        /// Metoda edytująca asortyment
        /// </summary>
        public void EdytujAsortymentExecute()
        {
            // Editing happens on the object returned by Clone, so a cancelled dialog leaves the
            // listed object in place. Only active rates and values are offered, so a Rodzaj or
            // StawkaVAT pointing at an inactive entry finds no match and becomes null on the copy.
            Asortyment zaznaczonyAsortyment = (Asortyment)WybranyAsortyment.Clone();
            AsortymentViewModel avm = new AsortymentViewModel(zaznaczonyAsortyment, _historia.StawkiVAT.Where(x => x.Audyt.CzyAktywny).ToList(), _historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny).ToList(),false);
            var asortimentwindow = new AsortymentView(avm);
            asortimentwindow.ShowDialog();

            if (avm.CzyZapisane)
            {
                // The data source is updated before the list; if AktualizujAsortyment throws, the
                // list keeps the old row.
                _historiaZlecenia.AktualizujAsortyment(zaznaczonyAsortyment);
                // The old row is removed and the edited copy appended, so the item moves to the
                // end of ListaAsortymentow.
                ListaAsortymentow.Remove(WybranyAsortyment);
                ListaAsortymentow.Add(zaznaczonyAsortyment);
            }
        }
           /// <summary>
        /// Komenda usuwająca asortyment
        /// </summary>
        public ICommand UsunAsortyment
        {
            get { return new RelayCommand(UsunAsortymentExecute, CanUsunAsortymentExecute); }
        }
        /// <summary>
        /// Metoda sprawdzająca, czy można usunąć asortyment
        /// </summary>
        public bool CanUsunAsortymentExecute()
        {
            // Only active items can be deleted; an inactive selected item disables the command.
            return WybranyAsortyment != null && WybranyAsortyment.Audyt.CzyAktywny;
        }
        /// <summary>
        /// Metoda usuwająca asortyment
        /// </summary>
        public void UsunAsortymentExecute()
        {
            if (MessageBoxResult.Yes == DXMessageBox.Show("Czy na pewno usunąć asortyment?",
               "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
            {
                // The row is removed only when the data call returns true; on false the list stays
                // unchanged and no message is shown.
                if (_historiaZlecenia.UsunAsortyment(WybranyAsortyment.ID, DateTime.Now, 0))
                {
                 ListaAsortymentow.Remove(WybranyAsortyment);
                }
            }
        }
        


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied locally, so the null check and the call see the same delegate.
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
