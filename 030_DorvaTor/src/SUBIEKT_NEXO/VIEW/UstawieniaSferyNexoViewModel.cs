/*
 * Edits the Sfera connection settings for Subiekt nexo. The constructor takes a user, a settings
 * object and a list of logins, uses new empty objects when the user or settings are null, and
 * exposes them for binding. WybierzKatalog lets the user pick a company data folder and derives
 * the binaries path from it. KopiujBiblioteki launches a separate elevated copying program on that
 * path. PrzedZapisem rejects a non-blank binaries path whose directory does not exist. Both
 * commands and the save check read Ustawienia, which the constructor always sets.
 */
using Microsoft.Win32;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.KOPIOWANIE;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaSferyNexoViewModel : UstawieniaViewModelBase
    {
        IKopiowanieBibliotekSubiektNexo _kopiarkaBibliotek;
        /// <summary>
        /// Used for the copy confirmation question and for the missing-directory error in
        /// PrzedZapisem.
        /// </summary>
        IMessageBoxService _messageService;

        public UstawieniaSferyNexoViewModel(UzytkownikSferyNexo uzytkownik, UstawieniaSferyNexo ustawienia, List<string> loginy, IKopiowanieBibliotekSubiektNexo kopiarkaBibliotek, IMessageBoxService messageService)
        {
            _kopiarkaBibliotek = kopiarkaBibliotek;
            _messageService = messageService;

            if (uzytkownik != null)
            {
                // The user and settings are passed through KlonujSerializujac before being
                // exposed, and null arguments become fresh default instances, so neither property
                // is null after construction.
                WybranyUzytkownik = uzytkownik.KlonujSerializujac<UzytkownikSferyNexo>();
            }
            else
            {
                WybranyUzytkownik = new UzytkownikSferyNexo();
            }

            if (ustawienia != null)
            {
                Ustawienia = ustawienia.KlonujSerializujac<UstawieniaSferyNexo>();
            }
            else
            {
                Ustawienia = new UstawieniaSferyNexo();
            }

            DostepneLoginy = loginy.ToObservableCollection();
        }

        #region Lista uzytkownikow

        UzytkownikSferyNexo wybranyUzytkownik;
        public UzytkownikSferyNexo WybranyUzytkownik
        {
            get { return wybranyUzytkownik; }
            set
            {
                if (Equals(wybranyUzytkownik, value)) return;
                wybranyUzytkownik = value;
                OnPropertyChanged("WybranyUzytkownik");
            }
        }

        #endregion

        #region Ustawienia

        UstawieniaSferyNexo ustawienia;
        public UstawieniaSferyNexo Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                // The command properties create a new RelayCommand on every read, so raising their
                // names makes bindings fetch commands whose CanExecute reads the new settings
                // object. For example, KopiujBiblioteki becomes enabled once a settings object
                // with a binaries path is assigned.
                OnPropertyChanged("WybierzKatalog");
                OnPropertyChanged("KopiujBiblioteki");
                OnPropertyChanged("Ustawienia");
            }
        }

        #endregion

        #region Dostepne loginy

        ObservableCollection<string> dostepneLoginy;
        public ObservableCollection<string> DostepneLoginy
        {
            get { return dostepneLoginy; }
            set
            {
                if (Equals(dostepneLoginy, value)) return;
                dostepneLoginy = value;
                OnPropertyChanged("DostepneLoginy");
            }
        }

        #endregion

        public ICommand WybierzKatalog => new RelayCommand(WybierzKatalogExecute, CanWybierzKatalogExecute);
        public bool CanWybierzKatalogExecute() => true;
        public void WybierzKatalogExecute()
        {
            var okno = new OknoWyboruFolderu();

            string domyslny = KatalogBinariuw.GetSciezkaDoKataloguBaz();
            string tytul = "Wybierz katalog z z danymi podmiotu w Subiekcie nexo.";

            // The dialog opens under the local application data folder with the default from
            // KatalogBinariuw. Only an OK result changes the settings, so cancelling keeps the
            // previous binaries path.
            if (okno.PokazFolder(Environment.SpecialFolder.LocalApplicationData, domyslny, tytul) == System.Windows.Forms.DialogResult.OK)
            {
                var wybrany = okno.Wybrany;

                // The chosen folder is the company data folder, and KatalogBinariuw turns it into
                // the binaries path that gets stored.
                Ustawienia.SciezkaKataloguBinariow = KatalogBinariuw.GetSciezkaDoBinariow(wybrany);
            }
        }

        public ICommand KopiujBiblioteki => new RelayCommand(KopiujBibliotekiExecute, CanKopiujBibliotekiExecute);
        bool CanKopiujBibliotekiExecute() => !string.IsNullOrWhiteSpace(Ustawienia.SciezkaKataloguBinariow);
        void KopiujBibliotekiExecute()
        {
            var odp = _messageService.ShowQuestion("Kopiowanie może potrwać kilka minut. Program musi skopiować kilkaset MB. Czy kontynuować? Program zostanie automatycznie wyłączony.", "Kopiowanie");
            // Any answer other than Yes ends the command without starting the copy.
            if (odp != MessageBoxResult.Yes) return;

            // Trim removes backslashes at both ends, so the base directory is passed without its
            // trailing separator.
            string sciezkaProgramu = AppDomain.CurrentDomain.BaseDirectory.Trim(new char[] { '\\' });
            var plikWykluczen = Path.Combine(sciezkaProgramu, "SubiektNexoWykluczeniaKopiowania.txt");

            // Four quoted arguments are passed: the binaries folder, the program folder, a single
            // space, and the exclusions file. Trailing backslashes are removed because a backslash
            // right before a closing quote would escape that quote when the command line is
            // parsed, so C:\Dane\Bin\ is passed as "C:\Dane\Bin". The runas verb makes Windows
            // start the copier elevated.
            var psi = new ProcessStartInfo()
            {
                WorkingDirectory = sciezkaProgramu,
                FileName = Path.Combine(sciezkaProgramu, "DorvaTor.Kopiowanie.exe"),
                Arguments = "\"" + Ustawienia.SciezkaKataloguBinariow.TrimEnd('\\') + "\" \"" + sciezkaProgramu + "\" \" \" \"" + plikWykluczen + "\"",
                Verb = "runas"
            };

            Loger.Instance.ZalogujInformacje("Uruchamianie procesu kopiowania plików nexo", "PLIK: " + psi.FileName + Environment.NewLine + "ARGS: " + psi.Arguments);

            try
            {
                // Process.Start returns without waiting for the copier to finish.
                Process.Start(psi);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Loger.Instance.ZalogujInformacje("Nie uruchomiono procesu kopiowania plików nexo", ex.Message);
            }
        }

        #region Przed zapisem

        public override bool PrzedZapisem()
        {
            // A blank path passes the check. Only a non-blank path that does not exist on disk
            // shows an error box and returns false.
            if (!string.IsNullOrWhiteSpace(Ustawienia.SciezkaKataloguBinariow))
            {
                var diPodany = new DirectoryInfo(Ustawienia.SciezkaKataloguBinariow);

                if (!diPodany.Exists)
                {
                    _messageService.Show("Wprowadzony katalog do binariów nexo nie istnieje. Wprowadź poprawny", "Katalog", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
