/*
 * Backs a settings window. The constructor loads stored settings through Odczytaj and lists every
 * TypPaczkiPWR value for selection. The view edits the Ustawienia object directly through its
 * properties; Zapisz writes it to disk and closes every window bound to this view model, while
 * Anuluj only closes them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.View.COMMON;

namespace DorvaTor.SELLO.DO_RUCH
{
    public class UstawieniaSelloDoPWRAllegroViewModel : INotifyPropertyChanged
    {
        private UstawieniaSelloDoPWRAllegro ustawienia;
        private ObservableCollection<TypPaczkiPWR> dostepneTypyPaczki;

        public UstawieniaSelloDoPWRAllegroViewModel()
        {
            Ustawienia = UstawieniaSelloDoPWRAllegro.Odczytaj();

            var wszystkieTypyPaczki = Enum
                .GetValues(typeof(TypPaczkiPWR))
                .Cast<TypPaczkiPWR>();
            // Enum.GetValues returns values sorted by their underlying numbers, so the list
            // follows that order rather than declaration order.
            DostepneTypyPaczki = new ObservableCollection<TypPaczkiPWR>(wszystkieTypyPaczki);
        }

        public UstawieniaSelloDoPWRAllegro Ustawienia
        {
            get => this.ustawienia;
            set
            {
                // The settings class does not override Equals, so this is a reference check:
                // assigning the same instance again raises nothing.
                if (Equals(this.ustawienia, value))
                {
                    return;
                }

                this.ustawienia = value;
                // Zapisz creates a new RelayCommand on every read, so notifying it makes bindings
                // fetch a fresh command after the settings object is replaced.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        public ObservableCollection<TypPaczkiPWR> DostepneTypyPaczki
        {
            get => this.dostepneTypyPaczki;
            set
            {
                if (Equals(this.dostepneTypyPaczki, value))
                {
                    return;
                }

                this.dostepneTypyPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneTypyPaczki)));
            }
        }

        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            // Saves before any window closes, so the settings are already written when the window
            // goes away.
            Ustawienia.Zapisz();

            // znalezienie okna z podpietym modelem widoku i jego zamkniecie
            WindowCollection windows = Application.Current.Windows;
            for (var i = 0; i < windows.Count; i++)
            {
                // DataContext is typed object, so == compares references: only windows bound to
                // this exact view model instance are closed.
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        public bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Edits already made through bindings remain in the in-memory Ustawienia; cancelling only
        /// skips the write, and the next view model reads the file again.
        /// </summary>
        public void AnulujExecute()
        {
            // znalezienie okna z podpietym modelem widoku i jego zamkniecie
            WindowCollection windows = Application.Current.Windows;
            for (var i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        #region MVVM

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion MVVM
    }
}
