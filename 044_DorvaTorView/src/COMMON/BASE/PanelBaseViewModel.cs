/*
 * Base view model for panels that can open a help page. It stores a help id together with a flag
 * saying whether that id is set, and every OnPropertyChanged or RaisePropertyChanged overload ends
 * in the one event invocation. The PrzejdzDoPomocy command prefers an id passed as the command
 * parameter, falls back to the stored id, and otherwise throws a KomunikatException with a message
 * for the user.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.COMMON.BASE
{
    public abstract class PanelBaseViewModel : INotifyPropertyChanged
    {
        #region Constructor
        public PanelBaseViewModel()
        {
        }
        #endregion
        #region Properties
        private string idPomocy;
        public string IdPomocy
        {
            get => idPomocy;
            private set
            {
                // Ordinal comparison, so assigning the same string again raises no notification.
                if (string.Equals(this.idPomocy, value, StringComparison.Ordinal))
                    return;

                idPomocy = value;
                OnPropertyChanged(ArgumentyPropertyChanged.IdPomocy);
            }
        }

        private bool czyUstawioneIdPomocy;
        public bool CzyUstawioneIdPomocy
        {
            get => czyUstawioneIdPomocy;
            private set
            {
                if (czyUstawioneIdPomocy == value)
                    return;

                czyUstawioneIdPomocy = value;
                OnPropertyChanged(ArgumentyPropertyChanged.CzyUstawioneIdPomocy);
            }
        }
        public void UstawIdPomocy(string idPomocy)
        {
            IdPomocy = idPomocy;
            // Only null and empty count as unset here, so a whitespace-only id such as " " sets
            // the flag to true.
            CzyUstawioneIdPomocy = !string.IsNullOrEmpty(idPomocy);
        }
        #endregion
        #region Commands
        /// <summary>
        /// The getter builds a new RelayCommand on every read. The can-execute check looks only at
        /// the parameter, so with a null or blank parameter it returns false whatever IdPomocy
        /// holds.
        /// </summary>
        public ICommand PrzejdzDoPomocy => new RelayCommand<object>(p => PrzejdzDoPomocyExecute(p), p => CanPrzejdzDoPomocyExecute(p));
        public bool CanPrzejdzDoPomocyExecute(object idPomocy)
        {
            if (idPomocy != null && !string.IsNullOrWhiteSpace(idPomocy.ToString()))
                return true;
            else
                return false;
        }
        public void PrzejdzDoPomocyExecute(object idPomocy)
        {
            // The page address is the help base joined with the id plus ".html"; for example, the
            // id "zamowienia" gives zamowienia.html under the base.
            if (idPomocy != null)
                Process.Start(Utils.StringUtils.CombineUrl("https://pomoc.example/", (idPomocy.ToString() + ".html")));
            else if (!string.IsNullOrWhiteSpace(IdPomocy))
                Process.Start(Utils.StringUtils.CombineUrl("https://pomoc.example/", IdPomocy + ".html"));
            else
                throw new KomunikatException("Brak zdefiniowanego linku do pomocy. Przepraszamy");
        }
        #endregion
        #region INotyfing
        /// <summary>
        /// Applies NonSerialized to the event's backing field, so subscribers are not serialized
        /// along with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        /// <summary>
        /// Raises PropertyChanged for each named property, in the order given.
        /// </summary>
        protected void OnPropertyChanged(params string[] nazwyWlasciwosci)
        {
            foreach (var nazwa in nazwyWlasciwosci)
            {
                OnPropertyChanged(nazwa);
            }
        }

        /// <summary>
        /// Takes the name from a lambda such as () =&gt; Nazwa. The body must be a plain member
        /// access; anything else makes the cast throw InvalidCastException.
        /// </summary>
        protected void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> wlasciwosc) => OnPropertyChanged(((System.Linq.Expressions.MemberExpression)wlasciwosc.Body).Member.Name);
        protected void RaisePropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);
        protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> wlasciwosc) => OnPropertyChanged(wlasciwosc);
        #endregion
    }
}
