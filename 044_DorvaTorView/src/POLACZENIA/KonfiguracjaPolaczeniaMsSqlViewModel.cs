/*
 * Holds an MS SQL connection configuration for editing and keeps lists of servers and databases
 * for selection. The lists start with the values already in the configuration. The SzukajSerwerow
 * and SzukajBaz commands replace them with results from MsSQLService. Searching for databases
 * first checks that a server is set and that either Windows authorization or a user name is given;
 * otherwise it shows a message. PrzedZapisem accepts every state.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POLACZENIA
{
    [Serializable]
    public class KonfiguracjaPolaczeniaMsSqlViewModel : UstawieniaViewModelBase
    {
        private KonfiguracjaPolaczeniaMsSql _konfiguracja;
        private ObservableCollection<string> _dostepneSerwery;
        private ObservableCollection<string> _dostepneBazyDanych;

        public KonfiguracjaPolaczeniaMsSqlViewModel()
        {
            Inicjalizacja();
        }
        /// <summary>
        /// Reads konfiguracja directly, so this constructor needs a non-null configuration.
        /// </summary>
        public KonfiguracjaPolaczeniaMsSqlViewModel(KonfiguracjaPolaczeniaMsSql konfiguracja)
        {
            Inicjalizacja();

            Konfiguracja = konfiguracja;

            // na poczatek valrelio sa w konfiguracji lista
            if (!string.IsNullOrWhiteSpace(konfiguracja.Serwer))
            {
                DostepneSerwery.Add(Konfiguracja.Serwer);
            }
            if (!string.IsNullOrWhiteSpace(konfiguracja.NazwaBazyDanych))
            {
                DostepneBazyDanych.Add(Konfiguracja.NazwaBazyDanych);
            }
        }

        private void Inicjalizacja()
        {
            // Both lists are created before Konfiguracja is assigned, because the constructor adds
            // to them right after.
            DostepneBazyDanych = new ObservableCollection<string>();
            DostepneSerwery = new ObservableCollection<string>();
        }


        public KonfiguracjaPolaczeniaMsSql Konfiguracja
        {
            get => _konfiguracja;
            set
            {
                if (Equals(_konfiguracja, value))
                    return;
                _konfiguracja = value;
                // A change is also raised for SzukajBaz, so bindings read the command again and
                // get a new RelayCommand.
                RaisePropertyChanged(nameof(SzukajBaz));
                RaisePropertyChanged(nameof(Konfiguracja));
            }
        }
        public ObservableCollection<string> DostepneSerwery
        {
            get => _dostepneSerwery;
            set
            {
                if (Equals(_dostepneSerwery, value))
                    return;
                _dostepneSerwery = value;
                RaisePropertyChanged(nameof(DostepneSerwery));
            }
        }
        public ObservableCollection<string> DostepneBazyDanych
        {
            get => _dostepneBazyDanych;
            set
            {
                if (Equals(_dostepneBazyDanych, value))
                    return;
                _dostepneBazyDanych = value;
                RaisePropertyChanged(nameof(DostepneBazyDanych));
            }
        }

        public ICommand SzukajBaz
        {
            get
            {
                // Each read returns a new RelayCommand; CanSzukajBazExecute never blocks it, so
                // the check happens inside the execute method.
                return new RelayCommand(SzukajBazExecute, CanSzukajBazExecute);
            }
        }

        private bool CanSzukajBazExecute()
        {
            return true;
        }

        private void SzukajBazExecute()
        {
            // && binds tighter than ||, so a search runs when a server is set and either Windows
            // authorization is on or a user name is entered, e.g. server set with a user but no
            // Windows flag passes.
            if (!string.IsNullOrWhiteSpace(Konfiguracja.Serwer) && Konfiguracja.AutoryzacjaWindows || (!string.IsNullOrWhiteSpace(Konfiguracja.Serwer) && !string.IsNullOrWhiteSpace(Konfiguracja.Uzytkownik)))
            {
                // sprobuj szukac baz
                var bazy = MsSQLService.SzukajBazDanych(MsSQLService.GetConnectionString(string.Empty,
                    Konfiguracja.Serwer, Konfiguracja.AutoryzacjaWindows, Konfiguracja.Uzytkownik,
                    Konfiguracja.Haslo, Konfiguracja.Timeout));

                // The whole collection is replaced, which raises the property change; the seeded
                // database stays only if the search returns it.
                DostepneBazyDanych = bazy.ToObservableCollection();
            }
            else
            {
                DXMessageBox.Show("Do wyszukania baz należy podać serwer i zaznaczyć autoryzację windows lub wpisać użytkownika",
                    "Szukanie baz", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand SzukajSerwerow
        {
            get => new RelayCommand(SzukajSerwerowExecute, CanSzukajSerwerowExecute);
        }

        private bool CanSzukajSerwerowExecute()
        {
            return true;
        }

        private void SzukajSerwerowExecute()
        {
            var serwery = MsSQLService.SzukajSerwerow();

            // Replaces the seeded server list entirely with the search result.
            DostepneSerwery = serwery.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
