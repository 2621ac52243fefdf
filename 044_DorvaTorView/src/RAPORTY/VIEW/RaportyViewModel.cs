/*
 * View model for the reports screen: it holds the report list loaded from the repository, the
 * selected report and the table returned by running that report's SQL query. Each command property
 * builds a fresh RelayCommand on every read, and the Can methods read the current selection. The
 * run, edit and delete actions first pass the selected report's access level to the permission
 * check; add, edit and delete also check their own application function. Add and edit open a modal
 * RaportView on a RaportViewModel and reload the list only when that dialog reports a save.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.RAPORTY;
using DorvaTor.Model.RAPORTY.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.RAPORTY.VIEW
{
    public class RaportyViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Repository used to read the report list, load one report by ID and execute report SQL;
        /// management object handles deletion and is handed to the edit dialogs.
        /// </summary>
        private IRepozytoriumRaportow _repozytorium;
        private IZarzadzanieRaportami _zarzadzanie;

        private ObservableCollection<Raport> _dostepneRaporty;
        private Raport _wybranyRaport;
        private DataTable _wynikiZapytania;

        /// <summary>
        /// The parameterless constructor sets up only an empty list and leaves the repository and
        /// management objects unset.
        /// </summary>
        public RaportyViewModel()
        {
            Inicjalizacja();
        }

        public RaportyViewModel(IRepozytoriumRaportow repozytorium, IZarzadzanieRaportami zarzadzanie)
        {
            // Inicjalizacja runs first, so the list briefly holds an empty collection before the
            // repository result replaces it.
            Inicjalizacja();

            _repozytorium = repozytorium;
            _zarzadzanie = zarzadzanie;


            DostepneRaporty = _repozytorium.PobierzRaporty().ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            DostepneRaporty = new ObservableCollection<Raport>();
        }




        public ObservableCollection<Raport> DostepneRaporty
        {
            get { return _dostepneRaporty; }
            set
            {
                if (Equals(_dostepneRaporty, value))
                    return;

                _dostepneRaporty = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneRaporty)));
            }
        }

        public Raport WybranyRaport
        {
            get { return _wybranyRaport; }
            set
            {
                if (Equals(_wybranyRaport, value))
                    return;

                _wybranyRaport = value;

                // Besides WybranyRaport, it notifies the three commands that depend on a
                // selection, so bindings re-read them and get new commands whose Can checks see
                // the new report.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierzRaport)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EdytujRaport)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunRaport)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyRaport)));
            }
        }

        public DataTable WynikiZapytania
        {
            get { return _wynikiZapytania; }
            set
            {
                // Assigning the same value again raises no change notification.
                if (Equals(_wynikiZapytania, value))
                    return;


                _wynikiZapytania = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WynikiZapytania)));

            }
        }

        public ICommand OdswiezRaporty
        {
            get
            {
                return new RelayCommand(
                    () => OdswiezRaportyExecute(),
                    () => CanOdswiezRaportyExecute()
                );
            }
        }

        public bool CanOdswiezRaportyExecute()
        {
            return true;
        }

        public void OdswiezRaportyExecute()
        {
            DostepneRaporty = _repozytorium.PobierzRaporty().ToObservableCollection();
        }

        public ICommand PobierzRaport
        {
            get
            {
                return new RelayCommand(
                    () => PobierzRaportExecute(),
                    () => CanPobierzRaportExecute()
                );
            }
        }

        public bool CanPobierzRaportExecute()
        {
            return WybranyRaport != null;
        }

        /// <summary>
        /// The permission check for the report's level happens before the query runs; the resulting
        /// DataTable replaces the previous results as a whole.
        /// </summary>
        public void PobierzRaportExecute()
        {
            KontrolujPoziomDostepu();

            WynikiZapytania = _repozytorium.WykonajRaport(WybranyRaport.ZapytanieSql);
        }

        public ICommand DodajRaport
        {
            get
            {
                return new RelayCommand(
                    () => DodajRaportExecute(),
                    () => CanDodajRaportExecute()
                );
            }
        }

        public bool CanDodajRaportExecute()
        {
            return true;
        }

        /// <summary>
        /// The new report gets audit data created from the logged-in user's ID before the dialog
        /// opens.
        /// </summary>
        public void DodajRaportExecute()
        {
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyDodanieNowego);

            var noweOkno = new RaportViewModel
                (
                    new Raport
                    {
                        Audyt = new DorvaTor.ModelSTD.COMMON.DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego())
                    },
                    _zarzadzanie,
                    false
                );
            // ShowDialog blocks until the window closes, so CzyZapisany is read only after the
            // user is done.
            new RaportView(noweOkno).ShowDialog();

            // CanOdswiezRaportyExecute always returns true, so a saved new report always triggers
            // a reload.
            if (noweOkno.CzyZapisany && CanOdswiezRaportyExecute())
            {
                OdswiezRaportyExecute();
            }
        }

        public ICommand EdytujRaport
        {
            get
            {
                return new RelayCommand(
                    () => EdytujRaportExecute(),
                    () => CanEdytujRaportExecute()
                );
            }
        }

        public bool CanEdytujRaportExecute()
        {
            return WybranyRaport != null;
        }

        public void EdytujRaportExecute()
        {
            KontrolujPoziomDostepu();


            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyEdycjaRaportu);

            // Loads the report from the repository by ID instead of editing the list item, so the
            // dialog works on the stored version; a null result means no row has that ID.
            var wczytanyRaport = _repozytorium.PobierzRaport(WybranyRaport.ID);
            if (wczytanyRaport != null)
            {
                // The change is recorded in the audit data under the current user's ID before the
                // dialog opens, whether or not the user saves.
                wczytanyRaport.Audyt.Zmienione(AdminPrefs.Instance.GetIdZalogowanego());

                var noweOkno = new RaportViewModel(
                        wczytanyRaport,
                        _zarzadzanie,
                        false       //edytujemy istniejacy, nie nowy raport
                    );
                new RaportView(noweOkno).ShowDialog();

                // Only a saved edit reloads the list and replaces the selection with the matching item from it.
                if (noweOkno.CzyZapisany)
                {
                    OdswiezRaportyExecute();
                    // The lookup is by ID because the reload creates new objects; if the ID is no
                    // longer in the list, the selection becomes null.
                    WybranyRaport = DostepneRaporty.FirstOrDefault(r => r.ID == noweOkno.WyswietlonyRaport.ID);
                }
            }
            else
            {
                // Shown when the selected ID has no stored report, for example ID 7 gives "Brak
                // raportu o id=7 w bazie.".
                DevExpress.Xpf.Core.DXMessageBox.Show(
                        $"Brak raportu o id={WybranyRaport.ID} w bazie.",
                        "Pobieranie raportu",
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
            }
        }

        public ICommand UsunRaport
        {
            get
            {
                return new RelayCommand(
                    () => UsunRaportExecute(),
                    () => CanUsunRaportExecute()
                );
            }
        }

        public bool CanUsunRaportExecute()
        {
            return WybranyRaport != null;
        }

        public void UsunRaportExecute()
        {
            KontrolujPoziomDostepu();

            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyUsuwanieRaportu);

            // The report name is quoted in the confirmation so the user sees which report will go.
            var czyTak = DevExpress.Xpf.Core.DXMessageBox.Show(
                        $"Czy na pewno chcesz usunąć raport '{WybranyRaport.Nazwa}'?",
                        "Usuwanie raportu",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question
                    );
            if (MessageBoxResult.Yes == czyTak)
            {
                // The list is reloaded only when the user answers Yes and the delete call returns
                // true; otherwise it stays as it was.
                if (_zarzadzanie.UsunRaport(WybranyRaport.ID, AdminPrefs.Instance.GetIdZalogowanego()))
                {
                    DostepneRaporty = _repozytorium.PobierzRaporty().ToObservableCollection();
                }
            }
        }

        /// <summary>
        /// Maps the selected report's Dostep value to the matching RaportyPoziom function, Poziom01
        /// to Poziom09, and checks it; any other value leads to no check. Callers need a non-null
        /// WybranyRaport, which their Can methods require.
        /// </summary>
        private void KontrolujPoziomDostepu()
        {
            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom01)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom01);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom02)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom02);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom03)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom03);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom04)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom04);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom05)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom05);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom06)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom06);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom07)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom07);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom08)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom08);

            if (WybranyRaport.Dostep == PoziomDostepuRaportu.Poziom09)
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.RaportyPoziom09);
        }



        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given arguments; with no subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
