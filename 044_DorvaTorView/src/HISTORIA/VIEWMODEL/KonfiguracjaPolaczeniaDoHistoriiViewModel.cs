/*
 * View model behind the history connection window. It loads the connection settings from a
 * settings store when it is built. It offers commands to test the connection, fill in local or
 * server defaults and restore from a backup, and it writes the settings back to the same store
 * when PrzedZapisem is called. The test and restore commands each build a fresh Historia from the
 * current settings, so edits made in the window take effect without saving first.
 */
using System;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
    public class KonfiguracjaPolaczeniaDoHistoriiViewModel : UstawieniaViewModelBase
    {
        private Konfiguracja _ustawienia;
        private string _wynikTestuPolaczenia;

        /// <summary>
        /// One store serves both the initial read and the write in PrzedZapisem.
        /// </summary>
        private readonly DorvaTor.Model.USTAWIENIA.UstawieniaZPliku _bazaUstawien;

        public KonfiguracjaPolaczeniaDoHistoriiViewModel()
            : this(new DorvaTor.Model.USTAWIENIA.UstawieniaZPliku(DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia)))
        {
        }

        /// <summary>
        /// Reads and saves the connection settings in the given settings store (the program's start
        /// hands it the one it reads the configuration from).
        /// </summary>
        public KonfiguracjaPolaczeniaDoHistoriiViewModel(DorvaTor.Model.USTAWIENIA.UstawieniaZPliku bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = _bazaUstawien.ZPliku<Konfiguracja>(Konfiguracja.NAZWA_PLIKU);
        }

        public Konfiguracja Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }
                _ustawienia = value;
                // Each command getter creates a new RelayCommand, so raising these names makes
                // bound controls fetch commands that work on the replaced settings object.
                OnPropertyChanged(() => TestujPolaczenie);
                OnPropertyChanged(() => UstawDomyslneLokalne);
                OnPropertyChanged(() => UstawDomyslneSerwer);
                OnPropertyChanged(() => PrzywrocZKopiiaZapasowej);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public string WynikTestuPolaczenia
        {
            get { return _wynikTestuPolaczenia; }
            set
            {
                if (string.Equals(_wynikTestuPolaczenia, value)) return;
                _wynikTestuPolaczenia = value;
                OnPropertyChanged(() => TestujPolaczenie);
                OnPropertyChanged(() => WynikTestuPolaczenia);
            }
        }

        public ICommand TestujPolaczenie
        {
            get { return new RelayCommand(TestujPolaczenieExecute, CanTestujPolaczenieExecute); }
        }

        private bool CanTestujPolaczenieExecute()
        {
            return true;
        }

        /// <summary>
        /// Clears the previous result first. A version above zero reports success, while zero or
        /// less leaves the text empty.
        /// </summary>
        private void TestujPolaczenieExecute()
        {
            WynikTestuPolaczenia = string.Empty;
            var pp = new Model.HISTORIA.Historia(Ustawienia);
            try
            {
                var v = pp.GetWersjeBazy();
                if (v > 0) WynikTestuPolaczenia = "Połączenie poprawne. Wersja bazy: " + v;
            }
            catch (Exception e)
            {
                // Only a failure to open the database file is turned into a described exception.
                // Any other error shows its message and the text from GetHashConnectionString
                // before being rethrown.
                if (e.Message.Contains("I/O error during \"CreateFile(open)\" operation for file"))
                {
                    throw KomunikatZOpisemExceptionFactory.BladPolaczeniaZBazaProstejPaczki(e);
                }

                WynikTestuPolaczenia = "Błąd połączenia: " + e.Message;
                WynikTestuPolaczenia += Environment.NewLine;
                WynikTestuPolaczenia += pp.GetHashConnectionString();

                throw;
            }
        }

        public ICommand UstawDomyslneLokalne
        {
            get { return new RelayCommand(UstawDomyslneLokalneExecute, CanUstawDomyslneLokalneExecute); }
        }

        private bool CanUstawDomyslneLokalneExecute()
        {
            return true;
        }

        private void UstawDomyslneLokalneExecute()
        {
            // Fills the current settings object in place with local defaults, using the default
            // database path.
            KonfiguracjaBuilder.UstawDomyslneLokalne(Ustawienia, Serializacja.GetDomyslnaSciezkaBazy());
        }

        public ICommand UstawDomyslneSerwer
        {
            get { return new RelayCommand(UstawDomyslneSerwerExecute, CanUstawDomyslneSerwerExecute); }
        }

        private bool CanUstawDomyslneSerwerExecute()
        {
            return true;
        }

        private void UstawDomyslneSerwerExecute()
        {
            KonfiguracjaBuilder.UstawDomyslneSerwer(Ustawienia);
        }

        /// <summary>
        /// Always returns true after writing the settings to the store.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);

            return true;
        }

        public ICommand PrzywrocZKopiiaZapasowej
        {
            get { return new RelayCommand(PrzywrocZKopiiaZapasowejExecute, CanPrzywrocZKopiiaZapasowejExecute); }
        }

        private bool CanPrzywrocZKopiiaZapasowejExecute()
        {
            return true;
        }

        private void PrzywrocZKopiiaZapasowejExecute()
        {
            PrzywracanieHistoriiService.Przywroc(new Model.HISTORIA.Historia(Ustawienia));
            // Set whether or not a restore took place, prompting the user to test the connection
            // again.
            WynikTestuPolaczenia = "Sprawdź ponownie";
        }
    }
}
