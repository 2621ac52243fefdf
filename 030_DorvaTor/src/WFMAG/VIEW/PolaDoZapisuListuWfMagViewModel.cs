/*
 * Lets the user build a list of additional document fields to save, each tied to one export method
 * or to all methods. The document kinds come from the RodzajDokumentuWfMag enum. The fields
 * offered are rebuilt from the definitions for the selected kind only when OdswiezPola runs.
 * DodajPole appends an entry made from the selected field and method, and UsunPole removes the
 * selected entry after a Yes answer. The edited list is built from the KlonujSerializujac result
 * of the passed fields. Because command getters create a new RelayCommand on each read, setters
 * re-raise command names to refresh their enabled state.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.POLA;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.WFMAG.VIEW
{
    public class PolaDoZapisuListuWfMagViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        private List<DefinicjaPolaWfMag> _definicjePolDodatkowych;

        /// <summary>
        /// Order matters here: the definitions must be stored before GetPolaDlaDokumentu runs, and
        /// WybranyRodzajDokumentu must be chosen first because it decides which definitions are
        /// offered. No argument is checked for null, and a null definitions list makes the Where
        /// call in GetPolaDlaDokumentu throw ArgumentNullException.
        /// </summary>
        public PolaDoZapisuListuWfMagViewModel(List<PoleDoZapisuListuWfMag> pola, IMessageBoxService messageService,
            List<MetodaEksportu> dostepneMetody, List<DefinicjaPolaWfMag> definicjePolDodatkowych)
        {
            _messageService = messageService;
            _definicjePolDodatkowych = definicjePolDodatkowych;

            DostepneMetody = dostepneMetody.ToObservableCollection();
            // With an empty method list WybranaMetoda stays null, which keeps DodajPole disabled
            // until a method exists.
            WybranaMetoda = DostepneMetody.FirstOrDefault();

            DostepneRodzajeDokumentow = EnumExtension.GetObservableCollection<RodzajDokumentuWfMag>();
            WybranyRodzajDokumentu = DostepneRodzajeDokumentow.FirstOrDefault();

            DostepnePola = GetPolaDlaDokumentu(WybranyRodzajDokumentu).ToObservableCollection();
            WybranePole = DostepnePola.FirstOrDefault();
            

            var klon = pola.KlonujSerializujac();
            WyswietlanePola = klon.ToObservableCollection();

        }

        /// <summary>
        /// Keeps only the definitions whose Dokument equals the given kind and copies each into a
        /// new PoleDodatkoweDoKonfiguracji with Dokument, Nazwa and Pole. Every call yields fresh
        /// objects, so an item picked from an earlier result is not among them. A kind with no
        /// definitions gives an empty list.
        /// </summary>
        private List<PoleDodatkoweDoKonfiguracji> GetPolaDlaDokumentu(RodzajDokumentuWfMag rodzajDokumentu)
        {
            return _definicjePolDodatkowych.Where(x => x.Dokument == rodzajDokumentu).ToList().Select(x =>
                   new PoleDodatkoweDoKonfiguracji
                   {
                       Dokument = x.Dokument,
                       Nazwa = x.Nazwa,
                       Pole = x.Pole,
                   }).ToList();
        }

        #region Właściwości

        private ObservableCollection<PoleDoZapisuListuWfMag> _wyswietlanePola;
        public ObservableCollection<PoleDoZapisuListuWfMag> WyswietlanePola
        {
            get
            {
                return _wyswietlanePola;
            }
            set
            {
                if (Equals(_wyswietlanePola, value))
                {
                    return;
                }

                _wyswietlanePola = value;
                // Replacing the collection re-raises both commands so they are read again against
                // the new list.
                OnPropertyChanged(() => DodajPole);
                OnPropertyChanged(() => UsunPole);
                OnPropertyChanged(() => WyswietlanePola);
            }
        }

        private PoleDoZapisuListuWfMag _wybraneZapisanePole;
        public PoleDoZapisuListuWfMag WybraneZapisanePole
        {
            get
            {
                return _wybraneZapisanePole;
            }
            set
            {
                if (Equals(_wybraneZapisanePole, value))
                {
                    return;
                }

                _wybraneZapisanePole = value;
                OnPropertyChanged(() => UsunPole);
                OnPropertyChanged(() => WybraneZapisanePole);
            }
        }

        private ObservableCollection<RodzajDokumentuWfMag> _dostepneRodzajeDokumentow;
        public ObservableCollection<RodzajDokumentuWfMag> DostepneRodzajeDokumentow
        {
            get
            {
                return _dostepneRodzajeDokumentow;
            }
            set
            {
                if (Equals(_dostepneRodzajeDokumentow, value))
                {
                    return;
                }

                _dostepneRodzajeDokumentow = value;
                OnPropertyChanged(() => DostepneRodzajeDokumentow);
            }
        }

        private RodzajDokumentuWfMag _wybranyRodzajDokumentu;
        public RodzajDokumentuWfMag WybranyRodzajDokumentu
        {
            get
            {
                return _wybranyRodzajDokumentu;
            }
            set
            {
                // Compared with == rather than Equals. Setting a new kind does not rebuild
                // DostepnePola by itself: it only re-raises OdswiezPola, and the offered fields
                // change once that command is executed.
                if (_wybranyRodzajDokumentu == value)
                {
                    return;
                }

                _wybranyRodzajDokumentu = value;
                OnPropertyChanged(() => OdswiezPola);
                OnPropertyChanged(() => WybranyRodzajDokumentu);
            }
        }

        private ObservableCollection<PoleDodatkoweDoKonfiguracji> _dostepnePola;
        public ObservableCollection<PoleDodatkoweDoKonfiguracji> DostepnePola
        {
            get
            {
                return _dostepnePola;
            }
            set
            {
                if (Equals(_dostepnePola, value))
                {
                    return;
                }

                _dostepnePola = value;
                OnPropertyChanged(() => OdswiezPola);
                OnPropertyChanged(() => DostepnePola);
            }
        }

        private PoleDodatkoweDoKonfiguracji _wybranePole;
        public PoleDodatkoweDoKonfiguracji WybranePole
        {
            get
            {
                return _wybranePole;
            }
            set
            {
                if (Equals(_wybranePole, value))
                {
                    return;
                }

                _wybranePole = value;
                // DodajPole is re-raised because its CanExecute needs a selected field.
                OnPropertyChanged(() => DodajPole);
                OnPropertyChanged(() => WybranePole);
            }
        }

        private bool _czyDlaWszystkichMetod;
        public bool CzyDlaWszystkichMetod
        {
            get
            {
                return _czyDlaWszystkichMetod;
            }
            set
            {
                if (_czyDlaWszystkichMetod == value)
                {
                    return;
                }

                _czyDlaWszystkichMetod = value;
                OnPropertyChanged(() => DodajPole);
                OnPropertyChanged(() => CzyDlaWszystkichMetod);
            }
        }

        private ObservableCollection<MetodaEksportu> _dostepneMetody;
        public ObservableCollection<MetodaEksportu> DostepneMetody
        {
            get
            {
                return _dostepneMetody;
            }
            set
            {
                if (Equals(_dostepneMetody, value))
                {
                    return;
                }

                _dostepneMetody = value;
                OnPropertyChanged(() => DostepneMetody);
            }
        }

        private MetodaEksportu _wybranaMetoda;
        public MetodaEksportu WybranaMetoda
        {
            get
            {
                return _wybranaMetoda;
            }
            set
            {
                if (Equals(_wybranaMetoda, value))
                {
                    return;
                }

                _wybranaMetoda = value;
                OnPropertyChanged(() => DodajPole);
                OnPropertyChanged(() => WybranaMetoda);
            }
        }

        #endregion

        #region Komendy

        #region OdsweiezPola

        public ICommand OdswiezPola
        {
            get
            {
                // Always enabled, so it can run for any document kind, including one that has no
                // definitions.
                return new RelayCommand(
                    OdswiezPolaExecute,
                    () => { return true; });
            }
        }

        private void OdswiezPolaExecute()
        {
            // Rebuilds the list for the current kind and resets the selection to its first entry,
            // since the previous WybranePole object belongs to the old list. With no matching
            // definitions WybranePole becomes null and DodajPole is disabled.
            var dostepnePola =  GetPolaDlaDokumentu(WybranyRodzajDokumentu);

            DostepnePola = dostepnePola.ToObservableCollection();
            WybranePole = DostepnePola.FirstOrDefault();
        }

        #endregion

        #region DodajPole

        public ICommand DodajPole
        {
            get
            {
                return new RelayCommand(
                    DodajPoleExecute,
                    () => { return WybranaMetoda != null && WybranePole != null; });
            }
        }

        public void DodajPoleExecute()
        {
            // When CzyDlaWszystkichMetod is true the entry gets MetodaEksportuEnum.Brak instead of
            // the selected method. With method A selected and the flag on, the entry has
            // DlaWszystkichMetod true and Metoda Brak; with the flag off it has false and A.
            var zapisanePole = new PoleDoZapisuListuWfMag
            {
                DlaWszystkichMetod = CzyDlaWszystkichMetod,
                Metoda = CzyDlaWszystkichMetod ? MetodaEksportuEnum.Brak : WybranaMetoda.Metoda,
                Pole = WybranePole
            };

            // Appended without looking for an existing entry, so the same field and method can be
            // listed more than once. Pole holds the same object as the item in DostepnePola.
            WyswietlanePola.Add(zapisanePole);
        }

        #endregion

        #region UsunPole

        public ICommand UsunPole
        {
            get
            {
                return new RelayCommand(
                    UsunPoleExecute,
                    () => { return WybraneZapisanePole != null; });
            }
        }

        public void UsunPoleExecute()
        {
            // The question shows the Pole value through string.Format, which uses its ToString,
            // and any answer other than Yes leaves the list unchanged.
            if (_messageService.ShowQuestion(
                string.Format("Czy na pewno chcesz usunąć pole {0}?", WybraneZapisanePole.Pole), "Usuwanie") != MessageBoxResult.Yes)
                return;

            WyswietlanePola.Remove(WybraneZapisanePole);
        }

        #endregion

        #endregion

        /// <summary>
        /// Always returns true, so saving is never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
