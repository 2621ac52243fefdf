/*
 * Lets the user pick one address from an embedded address list and hands the choice back through
 * the view model. The window hosts a ListaAdresowView built on the model's ListaAdresow and binds
 * itself to the selection model. Wybierz is enabled only while the list has a selected address. It
 * copies that address into WyranyAdres, sets CzyWybrano and closes the window, while Anuluj clears
 * CzyWybrano and closes it.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.View.COMMON;
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.View.KONTRAHENCI
{
    public partial class WyborAdresuView : DXWindow
    {
        public WyborAdresuView(WyborAdresuViewModel vm)
        {
            InitializeComponent();

            // The embedded list view is handed the list model directly, while the window itself
            // binds to the selection model set below.
            gridListaAdresow.Children.Add(new ListaAdresowView(vm.ListaAdresow));

            DataContext = vm;
        }
    }

    public class WyborAdresuViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public WyborAdresuViewModel()
        {
            inicjalizacja();
        }

        /// <summary>
        /// inicjalizacja creates an empty list model first, then the passed list replaces it.
        /// </summary>
        public WyborAdresuViewModel(ListaAdresowViewModel listaAdresow)
        {
            inicjalizacja();

            ListaAdresow = listaAdresow;
        }

        #endregion
        #region Properties

        /// <summary>
        /// This starts true and is set false by Anuluj. After a cancel, WyranyAdres stays null.
        /// </summary>
        public bool CzyWybrano = true;

        /// <summary>
        /// Gives the default constructor an empty list model, so ListaAdresow is not null there.
        /// </summary>
        private void inicjalizacja()
        {
            ListaAdresow = new ListaAdresowViewModel();
        }

        private ListaAdresowViewModel _listaAdresow;
        public ListaAdresowViewModel ListaAdresow
        {
            get { return _listaAdresow; }
            set
            {
                if (Equals(_listaAdresow, value))
                    return;

                _listaAdresow = value;
                // CanWybierzExecute reads this list's selection, so a new list makes bindings
                // re-read Wybierz and re-query it against that list.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wybierz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaAdresow)));
            }
        }

        private Adres _wyranyAdres;
        public Adres WyranyAdres
        {
            get { return _wyranyAdres; }
            set
            {
                if (Equals(_wyranyAdres, value))
                    return;

                _wyranyAdres = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyranyAdres)));
            }
        }

        #endregion
        #region Commands

        public ICommand Wybierz => new RelayCommand(WybierzExecute, CanWybierzExecute);
        private bool CanWybierzExecute()
        {
            // With no selected address in the list, Wybierz is disabled.
            return ListaAdresow.WybranyAdres != null;
        }
        /// <summary>
        /// CzyWybrano is set again because an earlier Anuluj may have cleared it; the copied
        /// address stays on this model for reading after the bound window closes.
        /// </summary>
        private void WybierzExecute()
        {
            CzyWybrano = true;
            WyranyAdres = ListaAdresow.WybranyAdres;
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

        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        private bool CanAnulujExecute()
        {
            return true;
        }
        private void AnulujExecute()
        {
            // CzyWybrano is a plain field, so this change raises no PropertyChanged and is seen
            // only by code reading it directly.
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
