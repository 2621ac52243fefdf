/*
 * Lets the user pair delivery forms with export methods and edit the resulting list of mappings.
 * The constructor takes the current mappings, the delivery forms and the export methods, exposes
 * each as an observable collection and labels every mapping with its form's name. Selecting a form
 * and a method enables DodajMapowania, which adds the pair unless it is already listed, and
 * selecting a mapping enables UsunMapowanie. The command getters build a new RelayCommand on each
 * read. Each selection setter therefore re-raises the affected command's name, so a binding that
 * reads the property again gets a command whose CanExecute reflects the new selection.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.WFMAG.VIEW
{
    public class MapowanieFormyDostawyNaMetodeViewModel : UstawieniaViewModelBase
    {
        private readonly IMessageBoxService _messageService;

        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
        private MetodaEksportu _wybranaMetoda;

        private ObservableCollection<FormaDostawyWfMag> _dostepneFormyDostawy;
        private FormaDostawyWfMag _wybranaForma;

        private ObservableCollection<MapowanieFormyDostawyNaMetodeWfMag> _wyswietloneMapowania;
        private MapowanieFormyDostawyNaMetodeWfMag _wybraneMapowanie;

        /// <summary>
        /// All three lists and the message service are required, and any null throws
        /// ArgumentNullException before any collection is set.
        /// </summary>
        public MapowanieFormyDostawyNaMetodeViewModel(List<MapowanieFormyDostawyNaMetodeWfMag> listaMapowan, List<FormaDostawyWfMag> formyDostawy, List<MetodaEksportu> dostepneMetody, IMessageBoxService messageService)
        {
            if (listaMapowan == null)
            {
                throw new ArgumentNullException(nameof(listaMapowan));
            }

            if (formyDostawy == null)
            {
                throw new ArgumentNullException(nameof(formyDostawy));
            }

            if (dostepneMetody == null)
            {
                throw new ArgumentNullException(nameof(dostepneMetody));
            }

            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            DostepneMetodyEksportu = dostepneMetody.ToObservableCollection();
            DostepneFormyDostawy = formyDostawy.ToObservableCollection();
            WyswietloneMapowania = listaMapowan.ToObservableCollection();

            foreach (var mapowanie in WyswietloneMapowania)
            {
                // Looks up the display name by IdFormyDostawy among the forms passed in. A mapping
                // whose form Id is not among them, e.g. Id 7 when the forms hold only Ids 1 to 5,
                // is labelled "<nieaktualna>" instead of failing, and if several forms share an Id
                // the first one's name is used.
                mapowanie.FormaDostawy = formyDostawy.FirstOrDefault(x => x.Id == mapowanie.IdFormyDostawy)?.Nazwa ?? "<nieaktualna>";
            }
        }

        #region Właściwości

        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get
            {
                return _dostepneMetodyEksportu;
            }
            set
            {
                // The static Equals tolerates null on either side, and the early return keeps an
                // unchanged assignment from raising notifications.
                if (Equals(_dostepneMetodyEksportu, value))
                {
                    return;
                }

                _dostepneMetodyEksportu = value;
                OnPropertyChanged(nameof(DostepneMetodyEksportu));
            }
        }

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
                // Raising DodajMapowania makes the bound command be read again, so its enabled
                // state follows the new method; WybranaForma does the same for the chosen form.
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(WybranaMetoda));
            }
        }

        public ObservableCollection<FormaDostawyWfMag> DostepneFormyDostawy
        {
            get
            {
                return _dostepneFormyDostawy;
            }
            set
            {
                if (Equals(_dostepneFormyDostawy, value))
                {
                    return;
                }

                _dostepneFormyDostawy = value;
                OnPropertyChanged(nameof(DostepneFormyDostawy));
            }
        }

        public FormaDostawyWfMag WybranaForma
        {
            get
            {
                return _wybranaForma;
            }
            set
            {
                if (Equals(_wybranaForma, value))
                {
                    return;
                }

                _wybranaForma = value;
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(WybranaForma));
            }
        }

        public ObservableCollection<MapowanieFormyDostawyNaMetodeWfMag> WyswietloneMapowania
        {
            get
            {
                return _wyswietloneMapowania;
            }
            set
            {
                if (Equals(_wyswietloneMapowania, value))
                {
                    return;
                }

                _wyswietloneMapowania = value;
                // Replacing the whole collection refreshes both commands, because their Execute
                // methods act on whichever collection is current.
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WyswietloneMapowania));
            }
        }

        public MapowanieFormyDostawyNaMetodeWfMag WybraneMapowanie
        {
            get
            {
                return _wybraneMapowanie;
            }
            set
            {
                if (Equals(_wybraneMapowanie, value))
                {
                    return;
                }

                _wybraneMapowanie = value;
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }

        #endregion

        #region Comendy

        #region Dodaj mapowania

        /// <summary>
        /// Each read returns a new RelayCommand wrapping the two methods below, and nothing is
        /// cached.
        /// </summary>
        public ICommand DodajMapowania
        {
            get
            {
                return new RelayCommand(DodajMapowaniaExecute, CanDodajMapowaniaExecute);
            }
        }

        public bool CanDodajMapowaniaExecute()
        {
            return WybranaForma != null && WybranaMetoda != null;
        }

        public void DodajMapowaniaExecute()
        {
            // A pair counts as a duplicate only when both the form Id and the method match, so one
            // form may be mapped to several methods. Example: with form 2 already mapped to method
            // A, adding form 2 with method B succeeds. Adding form 2 with A again shows the error
            // and leaves the list unchanged.
            if (WyswietloneMapowania.Count(x => x.IdFormyDostawy == WybranaForma.Id && x.Metoda == WybranaMetoda.Metoda) == 0)
            {
                WyswietloneMapowania.Add(new MapowanieFormyDostawyNaMetodeWfMag(WybranaForma, WybranaMetoda.Metoda));
            }
            else
            {
                _messageService.ShowError("Takie mapowanie już istnieje.", "Dodawanie mapowania");
            }
        }

        #endregion

        #region Usuń mapowanie

        public ICommand UsunMapowanie
        {
            get
            {
                return new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
            }
        }

        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunMapowanieExecute()
        {
            // Removes the selected instance without asking for confirmation; when run through the
            // command, CanUsunMapowanieExecute has already ensured it is not null.
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }

        #endregion

        #endregion

        /// <summary>
        /// Always returns true, so this view model never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
