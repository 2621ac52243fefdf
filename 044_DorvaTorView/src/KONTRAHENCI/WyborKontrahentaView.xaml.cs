/*
 * Lets the user pick one contractor from an embedded contractor list and returns the choice
 * through the view model. The window hosts a ListaKontrahentowView built on the model's
 * ListaKontrahentow and binds itself to the selection model. The full constructor stores the
 * history and the dictionary lists it is given. It then starts loading the list if the list model
 * allows it. Wybierz, enabled only while the list has a selection, copies it into
 * WybranyKontrahent, sets CzyWybrano and closes the window; Anuluj clears CzyWybrano and closes
 * it.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DorvaTor.View.KONTRAHENCI
{
    public partial class WyborKontrahentaView : DXWindow
    {
        public WyborKontrahentaView(WyborKontrahentaViewModel vm)
        {
            InitializeComponent();

            // The list view receives the list model directly, while the window binds to the
            // selection model below.
            ListaKontrahentowView lkv = new ListaKontrahentowView(vm.ListaKontrahentow);
            gridListaKontrahentow.Children.Add(lkv);

            DataContext = vm;
        }
    }

    public class WyborKontrahentaViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public WyborKontrahentaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Inicjalizacja runs first and fills every field with defaults; the arguments then replace
        /// them, including its empty list model.
        /// </summary>
        public WyborKontrahentaViewModel(Historia historia, List<WartoscSlownika> wartosci, List<Kraj> kraje, ListaKontrahentowViewModel listaKontrahentow)
        {
            Inicjalizacja();
            _hisotria = historia;
            _wartosci = wartosci;
            _kraje = kraje;
            ListaKontrahentow = listaKontrahentow;

            // Loading runs only when the list model's own CanPobierzExecute allows it; otherwise
            // the list stays as it was passed in.
            if (ListaKontrahentow.CanPobierzExecute())
                ListaKontrahentow.PobierzExecute();
        }

        #endregion
        #region Properties

        /// <summary>
        /// This starts true and is set false by Anuluj. After a cancel, WybranyKontrahent keeps
        /// its previous value, which is null unless it was set.
        /// </summary>
        public bool CzyWybrano = true;

        private Historia _hisotria;
        private List<WartoscSlownika> _wartosci;
        private List<Kraj> _kraje;

        /// <summary>
        /// Sets history to null and both lists to new empty lists, so the default constructor
        /// leaves them empty rather than null.
        /// </summary>
        private void Inicjalizacja()
        {
            _hisotria = null;
            _wartosci = new List<WartoscSlownika>();
            _kraje = new List<Kraj>();

            ListaKontrahentow = new ListaKontrahentowViewModel();
        }

        private ListaKontrahentowViewModel _listaKontrahentow;
        public ListaKontrahentowViewModel ListaKontrahentow
        {
            get { return _listaKontrahentow; }
            set
            {
                if (Equals(_listaKontrahentow, value))
                    return;

                _listaKontrahentow = value;
                // Swapping the list re-raises Wybierz, so bindings re-query CanExecute, which
                // reads the new list's selection.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wybierz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaKontrahentow)));
            }
        }

        #endregion
        #region Commands

        public ICommand Wybierz => new RelayCommand(WybierzExecute, CanWybierzExecute);
        private bool CanWybierzExecute()
        {
            // Disabled until the list has a selected contractor.
            return ListaKontrahentow.WybranyKontrahent != null;
        }
        /// <summary>
        /// CzyWybrano is set again since an earlier Anuluj may have cleared it; the selection is
        /// copied onto this model before every window bound to it closes.
        /// </summary>
        private void WybierzExecute()
        {
            CzyWybrano = true;
            WybranyKontrahent = ListaKontrahentow.WybranyKontrahent;
            var windowCollection = System.Windows.Application.Current.Windows;
            foreach (var window in windowCollection)
            {
                if (window is System.Windows.Window windowRaw)
                {
                    if (windowRaw.DataContext == this)
                        windowRaw.Close();
                }
            }
        }

        private Kontrahent _wybranyKontrahent;
        public Kontrahent WybranyKontrahent
        {
            get { return _wybranyKontrahent; }
            set
            {
                // Static object.Equals handles null on either side, so assigning null when nothing
                // is selected raises nothing.
                if (Equals(_wybranyKontrahent, value))
                    return;

                _wybranyKontrahent = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyKontrahent)));
            }
        }

        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        private bool CanAnulujExecute()
        {
            return true;
        }
        private void AnulujExecute()
        {
            // CzyWybrano is a plain field, so clearing it raises no PropertyChanged.
            CzyWybrano = false;
            var windowCollection = System.Windows.Application.Current.Windows;
            foreach (var window in windowCollection)
            {
                if (window is System.Windows.Window windowRaw)
                {
                    if (windowRaw.DataContext == this)
                        windowRaw.Close();
                }
            }
        }

        #endregion
        #region PropertyChanged

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
