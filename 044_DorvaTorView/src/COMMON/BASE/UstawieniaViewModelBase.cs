/*
 * Base for settings dialogs. It holds a help id with a matching flag and exposes three commands
 * whose parameter is the window to act on. Zapisz asks the derived class through PrzedZapisem
 * whether saving may go ahead, then sets CzyZapisany and closes the window; Anuluj clears
 * CzyZapisany and closes. Closing treats the parameter as IClosable, then as DXWindow, and failing
 * both closes the application windows whose DataContext is this instance. The many notify helpers
 * all end in the single PropertyChanged invocation.
 */
using System;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DevExpress.Xpf.Core;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DorvaTor.View.COMMON.BASE
{
    public abstract class UstawieniaViewModelBase : ViewModelBase, INotifyPropertyChanged
    {
        #region Properties

        private bool czyZapisany;
        public bool CzyZapisany
        {
            get => czyZapisany;
            private set
            {
                if (czyZapisany == value)
                    return;

                czyZapisany = value;
                OnPropertyChanged(ArgumentyPropertyChanged.CzyZapisany);
            }
        }
        private string idPomocy;
        public string IdPomocy {
            get => idPomocy;
            set
            {
                if (string.Equals(this.idPomocy, value, StringComparison.Ordinal))
                    return;

                idPomocy = value;
                // Notifying OtworzPomoc makes bindings read that property again, and each read
                // returns a new command whose can-execute reflects the new help state.
                OnPropertyChanged(ArgumentyPropertyChanged.OtworzPomoc);
                OnPropertyChanged(ArgumentyPropertyChanged.IdPomocy);
            }
        }
        
        private bool czyIdPomocy;
        public bool CzyIdPomocy
        {
            get => czyIdPomocy;
            set
            {
                if (czyIdPomocy == value)
                    return;

                czyIdPomocy = value;
                OnPropertyChanged(ArgumentyPropertyChanged.OtworzPomoc);
                OnPropertyChanged(ArgumentyPropertyChanged.CzyIdPomocy);
            }
        }
        public void UstawIdPomocy(string idPomocy)
        {
            IdPomocy = idPomocy;
            // Whitespace-only ids count as unset here, so " " leaves CzyIdPomocy false.
            CzyIdPomocy = !string.IsNullOrWhiteSpace(idPomocy);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Called first by ZapiszExecute. Returning false keeps the window open and leaves
        /// CzyZapisany unchanged.
        /// </summary>
        public abstract bool PrzedZapisem();
        #endregion
        #region Constructor
        protected UstawieniaViewModelBase()
        {
        }
        #endregion
        #region Commands
        public ICommand OtworzPomoc => new RelayCommand<object>(p => OtworzPomocExecute(p), p => CanOtworzPomocExecute(p));
        public bool CanOtworzPomocExecute(object idPomocy)
        {
            // Enabled when the parameter's text is non-empty or a stored id is flagged. For
            // example, a null parameter with CzyIdPomocy true enables the command, and execute
            // then falls back to IdPomocy.
            return ((idPomocy != null && idPomocy.ToString() != "") || CzyIdPomocy);
        }
        public void OtworzPomocExecute(object idPomocy)
        {
            // A non-null parameter wins over the stored id, even when the stored one is set.
            if (idPomocy != null)
                Process.Start(Utils.StringUtils.CombineUrl("https://pomoc.example/", idPomocy.ToString() + ".html"));
            else if (!string.IsNullOrWhiteSpace(IdPomocy))
                Process.Start(Utils.StringUtils.CombineUrl("https://pomoc.example/", IdPomocy + ".html"));
            else
                throw new KomunikatException("Brak zdefiniowanego linku do pomocy. Przepraszamy");
        }

        public ICommand Zapisz => new RelayCommand<object>(p => ZapiszExecute(p), p => CanZapiszExecute(p));
        /// <summary>
        /// Always enabled; whether saving proceeds is decided by PrzedZapisem at execute time.
        /// </summary>
        public bool CanZapiszExecute(object window = null)
        {
            return true;
        }
        public void ZapiszExecute(object window = null)
        {
            if (PrzedZapisem())
            {
                // Set before closing, so anything that runs while the window closes already reads
                // true.
                CzyZapisany = true;
                ZamknijOkno(window);
            }
        }

        public ICommand Anuluj => new RelayCommand<object>(p => AnulujExecute(p), p => CanAnulujExecute(p));
        public bool CanAnulujExecute(object windows)
        {
            return true;
        }
        public void AnulujExecute(object window)
        {
            // Cancel skips PrzedZapisem and resets CzyZapisany to false, even after an earlier
            // successful save.
            CzyZapisany = false;
            ZamknijOkno(window);
        }

        private void ZamknijOkno(object window)
        {
            if (window != null && window.GetType() == typeof(IClosable))
                ((IClosable)window).Close();

            // Matches any object whose class implements IClosable. The return stops the fallback
            // below from also closing windows found by DataContext.
            if (window != null && window.GetType().GetInterfaces().Contains(typeof(IClosable)))
            {
                ((IClosable)window).Close();
                return;
            }

            // Exact type match: a class derived from DXWindow fails this test and falls through to
            // the DataContext search.
            if (window != null && window.GetType() == typeof(DXWindow))
            {
                ((DXWindow)window).Close();
                return;
            }

            // Fallback for a null or unrecognised parameter. It scans the open application windows
            // and closes each whose DataContext is this instance, so a dialog can close without
            // being passed in.
            System.Windows.WindowCollection windows = System.Windows.Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                System.Windows.Window myWindow = windows[i];

                if (myWindow.DataContext == this)
                    myWindow.Close();
            }
        }
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Applies NonSerialized to the event's backing field, so subscribers are not serialized
        /// with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName supplies the calling member's name when no argument is given.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string nazwaWlasciwosci = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> wlasciwosc)
        {
            OnPropertyChanged(((MemberExpression)wlasciwosc.Body).Member.Name);
        }

        protected void OnPropertyChanged(params string[] nazwyWlasciwosci)
        {
            foreach (string nazwa in nazwyWlasciwosci)
                OnPropertyChanged(nazwa);
        }

        /// <summary>
        /// Raises one event per args object, in array order.
        /// </summary>
        protected void OnPropertyChanged(params PropertyChangedEventArgs[] zmiany)
        {
            foreach (PropertyChangedEventArgs zmiana in zmiany)
                OnPropertyChanged(zmiana);
        }

        /// <summary>
        /// Returns true when the field already holds the value (nothing to do); otherwise stores it and returns false.
        /// </summary>
        protected bool TrwaUstawianieWartosci<T>(ref T pole, T wartosc)
        {
            // Uses object.Equals: two nulls compare equal, and otherwise the field's own Equals
            // decides.
            if (Equals(pole, wartosc))
                return true;
            pole = wartosc;
            return false;
        }

        /// <summary>
        /// Returns true and notifies only on change. For example, with pole 5 and wartosc 5 it
        /// returns false and raises nothing.
        /// </summary>
        protected bool SetProperty<T>(ref T pole, T wartosc, string nazwaWlasciwosci)
        {
            if (TrwaUstawianieWartosci(ref pole, wartosc))
                return false;
            OnPropertyChanged(nazwaWlasciwosci);
            return true;
        }

        /// <summary>
        /// The members from here on are aliases; each forwards to an OnPropertyChanged overload, so
        /// all of them raise the same event.
        /// </summary>
        protected void OnNotifyPropertyChanged<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void SetProperty<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        protected void RaisePropertyChanged([CallerMemberName] string nazwaWlasciwosci = null) => OnPropertyChanged(nazwaWlasciwosci);
        protected void RaisePropertyChanged<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void Notify<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void NotifyOfPropertyChange<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void Notify(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void NotifyPropertyChanged<T>(Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        protected void RaisePropertyChanged(params string[] nazwyWlasciwosci) { foreach (var nazwa in nazwyWlasciwosci) OnPropertyChanged(nazwa); }
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        protected void NotifyPropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void RaisePropertyChangedEvent(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void EmitOnPropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void Powiadom(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void Jestem(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        #endregion
    }
}
