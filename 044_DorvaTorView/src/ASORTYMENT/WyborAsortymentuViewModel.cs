/*
 * View model for an assortment-choice window. It wraps a ListaAsortymentowViewModel and offers the
 * Wybierz and Anuluj commands. Wybierz is enabled only when the list has a selected item; it
 * copies that item into WybranyAsortyment and then closes every open window whose DataContext is
 * this instance. Anuluj closes the same windows without touching the selection, so
 * WybranyAsortyment keeps its earlier value, null on a fresh instance.
 */
using DorvaTor.Model.HISTORIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.View.ASORTYMENT
{
    public class WyborAsortymentuViewModel : INotifyPropertyChanged
    {
        #region Pola

        private Historia _hisotria;

        private List<WartoscSlownika> _wartosci;

        private List<StawkaPodatku> _stawki;

        /// <summary>
        /// This is a public field rather than a property, so replacing it raises no
        /// PropertyChanged. The window reads it once, when it builds its list view.
        /// </summary>
        public ListaAsortymentowViewModel ListaAsortymentow;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Pusty kosntruktor
        /// </summary>
        public WyborAsortymentuViewModel()
        {
            // The parameterless constructor leaves empty lists and a new list view model, so
            // ListaAsortymentow is never null on a fresh instance.
            Inicjalizacja();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="historia"></param>
        /// <param name="wartosci"></param>
        /// <param name="stawki"></param>
        /// <param name="listaAsortymentow"></param>
        public WyborAsortymentuViewModel(Historia historia, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawki, ListaAsortymentowViewModel listaAsortymentow)
        {
            // Defaults are set first and then overwritten by the arguments, so passing null for an
            // argument replaces the default with null.
            Inicjalizacja();

            _hisotria = historia;
            _wartosci = wartosci;
            _stawki = stawki;

            ListaAsortymentow = listaAsortymentow;
        }

        /// <summary>
        /// Inicja
        /// </summary>
        private void Inicjalizacja()
        {
            _hisotria = null;
            _wartosci = new List<WartoscSlownika>();
            _stawki = new List<StawkaPodatku>();
            ListaAsortymentow = new ListaAsortymentowViewModel();
        }

        #endregion

        #region Wlasciwosc

        private Asortyment _wybranyAsortyment;

        public Asortyment WybranyAsortyment
        {
            get => _wybranyAsortyment;

            set
            {
                // The Equals check skips both the assignment and the notification when the same or
                // an equal value is set again.
                if (Equals(_wybranyAsortyment, value))
                {
                    return;
                }

                _wybranyAsortyment = value;
                onPropertyChanged();
            }
        }

        #endregion

        #region Komendy

        /// <summary>
        /// Wybierz
        /// </summary>
        public ICommand Wybierz
        {
            get
            {
                // Each read of the property creates a new RelayCommand around the same execute and
                // can-execute methods.
                return new RelayCommand(WybierzExecute, CanWybierzExecute);
            }
        }

        /// <summary>
        /// CanWybierzExecute
        /// </summary>
        /// <returns></returns>
        private bool CanWybierzExecute()
        {
            // The command is disabled until the inner list has a selection, so WybierzExecute
            // never copies a null selection from the list.
            if (this.ListaAsortymentow.WybranyAsortyment == null)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Wybierz Execute
        /// </summary>
        private void WybierzExecute()
        {
            // The selection is copied before the window closes, so it is already set when the
            // window is gone.
            WybranyAsortyment = this.ListaAsortymentow.WybranyAsortyment;

            // Windows are found by comparing their DataContext with this instance; the window
            // class sets its DataContext to the view model, so the window that owns it is the one
            // closed.
            WindowCollection wc = Application.Current.Windows;

            for (int i = 0; i < wc.Count; i++)
            {
                if (wc[i].DataContext == this)
                {
                    wc[i].Close();
                }
            }
        }

        /// <summary>
        /// Anuluj
        /// </summary>
        public ICommand Anuluj
        {
            get
            {
                return new RelayCommand(AnulujExecute, CanAnulujExecute);
            }
        }

        /// <summary>
        /// CanAnulujExecute
        /// </summary>
        /// <returns></returns>
        private bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Anuluj Execute
        /// </summary>
        private void AnulujExecute()
        {
            // Cancel closes the same windows but leaves WybranyAsortyment unchanged.
            WindowCollection wc = Application.Current.Windows;

            for (int i = 0; i < wc.Count; i++)
            {
                if (wc[i].DataContext == this)
                {
                    wc[i].Close();
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// The attribute targets the event's backing field, so subscribers are left out if the
        /// object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, for example "WybranyAsortyment"
        /// when called from its setter.
        /// </summary>
        protected void onPropertyChanged([CallerMemberName] string name = null)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
