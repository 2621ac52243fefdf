/*
 * Shows one contact person in a dialog window whose view model decides whether saving is allowed.
 * The window only sets the view model as its DataContext. The view model holds the person, a
 * preview flag and a saved flag. Zapisz is disabled in preview mode; running it marks the model
 * saved and closes the window bound to it. Anuluj closes the window without marking, so
 * CzyZapisane, read after closing, tells a save from a cancel.
 */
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
    public partial class OsobaKontaktowaView : DXWindow
    {
        public OsobaKontaktowaView(OsobaKontaktowaViewModel vm)
        {
            InitializeComponent();

            DataContext = vm;
        }
    }

    public class OsobaKontaktowaViewModel : INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// Without arguments the model starts in preview mode with no person, so Zapisz is
        /// disabled.
        /// </summary>
        public OsobaKontaktowaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Inicjalizacja runs first and turns preview on; czyPodglad then overrides it, so passing
        /// false is what enables saving.
        /// </summary>
        public OsobaKontaktowaViewModel(OsobaKontaktowa osoba, bool czyPodglad)
        {
            Inicjalizacja();

            CzyPodglad = czyPodglad;
            WyswietlonaOsoba = osoba;
        }

        #endregion
        #region Methods

        private void Inicjalizacja()
        {
            CzyPodglad = true;
        }

        #endregion
        #region Properties

        private bool _czyPodgld = false;
        public bool CzyPodglad
        {
            get { return _czyPodgld; }
            set
            {
                if (_czyPodgld == value)
                    return;

                _czyPodgld = value;
                // Zapisz builds a new command on each read, so raising its change makes bindings
                // fetch a fresh command whose CanExecute sees the new flag.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapisz)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPodglad)));
            }
        }

        private OsobaKontaktowa _wyswietlonaOsoba;
        public OsobaKontaktowa WyswietlonaOsoba
        {
            get { return _wyswietlonaOsoba; }
            set
            {
                // Static object.Equals handles null on either side, so setting null when no person
                // is shown raises nothing.
                if (Equals(_wyswietlonaOsoba, value))
                    return;

                _wyswietlonaOsoba = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyswietlonaOsoba)));
            }
        }

        private bool _czyZapisane;
        public bool CzyZapisane
        {
            get { return _czyZapisane; }
            set
            {
                if (_czyZapisane == value)
                    return;

                _czyZapisane = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZapisane)));
            }
        }

        #endregion
        #region Commands

        public ICommand Zapisz => new RelayCommand(ZapiszExecute, CanZapiszExecute);
        private bool CanZapiszExecute()
        {
            return !CzyPodglad;
        }
        /// <summary>
        /// The flag is set before closing, so it is already true once the window is gone; every
        /// open window whose DataContext is this model is closed.
        /// </summary>
        private void ZapiszExecute()
        {
            CzyZapisane = true;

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
        /// <summary>
        /// Closes the same windows as Zapisz but leaves CzyZapisane as it was, which is false
        /// unless a save already ran.
        /// </summary>
        private void AnulujExecute()
        {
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

        /// <summary>
        /// The attribute keeps subscriber delegates out of binary serialization of the model.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
