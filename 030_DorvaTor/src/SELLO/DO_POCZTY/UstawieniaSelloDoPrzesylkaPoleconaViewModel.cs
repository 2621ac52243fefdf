/*
 * A WPF view model for a settings window. It loads the stored settings once when constructed and
 * offers them, plus two lists for selection controls, to the bound view. Zapisz saves and then
 * closes every window bound to this instance. Anuluj closes those windows without saving, so edits
 * held only in this instance's Ustawienia object are not written to the file.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using ModelSTD.ROZSZEZENIA;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using View.COMMON;

    public class UstawieniaSelloDoPrzesylkaPoleconaViewModel : INotifyPropertyChanged
    {
        private UstawieniaSelloDoPrzesylkaPolecona _ustawienia;
        private ObservableCollection<string> _rodzajeGabarytow;

        private ObservableCollection<FormatType> _dostepneFormaty;
        

        public UstawieniaSelloDoPrzesylkaPoleconaViewModel()
        {
            Ustawienia = UstawieniaSelloDoPrzesylkaPolecona.Odczytaj();

            // Exposed as names rather than enum values, so a control bound here selects a string
            // that must be parsed back to GabarytType if needed.
            var gabaryty = Enum.GetNames(typeof(GabarytType));
            RodzajeGabarytow = new ObservableCollection<string>(gabaryty);

            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
        }

        public UstawieniaSelloDoPrzesylkaPolecona Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // Raising a change for "Zapisz" makes bindings re-read the command property, which
                // hands them a new RelayCommand.
                OnPropertyChanged(new PropertyChangedEventArgs("Zapisz"));
                OnPropertyChanged(new PropertyChangedEventArgs("Ustawienia"));
            }
        }

        
        public ObservableCollection<string> RodzajeGabarytow
        {
            get { return _rodzajeGabarytow; }
            set
            {
                if (Equals(_rodzajeGabarytow, value))
                    return;
                _rodzajeGabarytow = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RodzajeGabarytow"));
            }
        }

        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return _dostepneFormaty; }
            set
            {
                if (Equals(_dostepneFormaty, value))
                    return;
                _dostepneFormaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneFormaty)));
            }
        }

        public ICommand Zapisz
        {
            // Each read builds a new RelayCommand, so no command state is kept between reads.
            // CanZapiszExecute always returns true, so the command stays enabled.
            get { return new RelayCommand(ZapiszExecute, CanZapiszExecute); }
        }

        public bool CanZapiszExecute()
        {
            return true;
        }

        public void ZapiszExecute()
        {
            // Saving happens before the windows close. If Zapisz throws, the loop below is not
            // reached and the window stays open.
            this.Ustawienia.Zapisz();

            var windows = Application.Current.Windows;
            // Compares by reference with this view model, so only windows bound to this exact
            // instance close; other windows showing the same settings type stay open.
            for (var i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }

        public ICommand Anuluj
        {
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }

        public bool CanAnulujExecute()
        {
            return true;
        }

        /// <summary>
        /// Does not call Ustawienia.Zapisz, so the file keeps its previous contents.
        /// </summary>
        public void AnulujExecute()
        {
            var windows = Application.Current.Windows;
            for (var i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                {
                    windows[i].Close();
                }
            }
        }



        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
