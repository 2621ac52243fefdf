/*
 * View model for searching UPS locations. Five search fields bind to string properties, the
 * WyszukajPlacowki command passes them to the injected IWyszukiwaniePlacowekUps, and the results
 * replace WyszukanePlacowki. The user picks one into WybranaPlacowka, and PrzedZapisem returns
 * false while nothing is picked. Each search setter ignores unchanged values and raises
 * notifications both for its own property and for the command.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL
{
    public class PlacowkiUpsViewModel : UstawieniaViewModelBase
    {
        #region Pola prywatne
        /// <summary>
        /// Search service given to the constructor; every search made by this view model goes
        /// through it.
        /// </summary>
        private IWyszukiwaniePlacowekUps _wyszukiwarka;

        private string _wyszukiwaneId;
        private string _wyszukiwanyKodKraju;
        private string _wyszukiwanyKodPocztowy;
        private string _wyszukiwaneMiasto;
        private string _wyszukiwanyAdres;

        private ObservableCollection<PlacowkaUps> _wyszukanePlacowki;
        private PlacowkaUps _wybranaPlacowka;
        #endregion

        #region Konstruktor
        public PlacowkiUpsViewModel(IWyszukiwaniePlacowekUps wyszukiwarka)
        {
            _wyszukiwarka = wyszukiwarka;
            // Assigned through the property so the results start as an empty collection, not null,
            // when the view first binds.
            WyszukanePlacowki = new ObservableCollection<PlacowkaUps>();
        }
        #endregion
        #region Właściwości

        public string WyszukiwaneId
        {
            get
            {
                return _wyszukiwaneId;
            }

            set
            {
                // Ordinal, case-sensitive comparison; setting the same text, or null over null,
                // raises nothing, while "abc" after "ABC" counts as a change.
                if (String.Equals(_wyszukiwaneId, value)) return;

                _wyszukiwaneId = value;
                // Notifying the command property makes bindings read its getter again, which
                // builds a new RelayCommand object.
                OnPropertyChanged(nameof(WyszukajPlacowki));
                OnPropertyChanged(nameof(WyszukiwaneId));
            }
        }

        public string WyszukiwanyKodKraju
        {
            get
            {
                return _wyszukiwanyKodKraju;
            }

            set
            {
                if (String.Equals(_wyszukiwanyKodKraju, value)) return;

                _wyszukiwanyKodKraju = value;
                OnPropertyChanged(nameof(WyszukajPlacowki));
                OnPropertyChanged(nameof(WyszukiwanyKodKraju));
            }
        }

        public string WyszukiwanyKodPocztowy
        {
            get
            {
                return _wyszukiwanyKodPocztowy;
            }

            set
            {
                if (String.Equals(_wyszukiwanyKodPocztowy, value)) return;

                _wyszukiwanyKodPocztowy = value;
                OnPropertyChanged(nameof(WyszukajPlacowki));
                OnPropertyChanged(nameof(WyszukiwanyKodPocztowy));
            }
        }

        public string WyszukiwaneMiasto
        {
            get
            {
                return _wyszukiwaneMiasto;
            }

            set
            {
                if (String.Equals(_wyszukiwaneMiasto, value)) return;

                _wyszukiwaneMiasto = value;
                OnPropertyChanged(nameof(WyszukajPlacowki));
                OnPropertyChanged(nameof(WyszukiwaneMiasto));
            }
        }

        public string WyszukiwanyAdres
        {
            get
            {
                return _wyszukiwanyAdres;
            }

            set
            {
                if (String.Equals(_wyszukiwanyAdres, value)) return;

                _wyszukiwanyAdres = value;
                OnPropertyChanged(nameof(WyszukajPlacowki));
                OnPropertyChanged(nameof(WyszukiwanyAdres));
            }
        }

        public ObservableCollection<PlacowkaUps> WyszukanePlacowki
        {
            get
            {
                return _wyszukanePlacowki;
            }

            set
            {
                // ObservableCollection does not override Equals, so this is a reference check: any
                // new collection, even with the same items, counts as a change and is announced.
                if (Object.Equals(_wyszukanePlacowki, value)) return;

                _wyszukanePlacowki = value;
                OnPropertyChanged(nameof(WyszukanePlacowki));
            }
        }

        public PlacowkaUps WybranaPlacowka
        {
            get
            {
                return _wybranaPlacowka;
            }

            set
            {
                // Object.Equals defers to whatever equality PlacowkaUps defines, so that decides
                // whether a new selection is announced.
                if (Object.Equals(_wybranaPlacowka, value)) return;

                _wybranaPlacowka = value;
                OnPropertyChanged(nameof(WybranaPlacowka));
            }
        }

        #endregion

        #region Komendy
        public ICommand WyszukajPlacowki
        {
            get
            {
                // A new command is built on every read; its can-execute check always allows
                // running.
                return new RelayCommand(
                    () => WyszukajPlacowkiExecute(), () => CanWyszukajPlacowkiExecute());
            }
        }
        #endregion


        #region Metody
        public bool CanWyszukajPlacowkiExecute()
        {
            return true;
        }

        public void WyszukajPlacowkiExecute()
        {
            // The current field values go to the search service in the order ID, country code,
            // postal code, city, address; fields never set are passed as null.
            List<PlacowkaUps> wyszukane = _wyszukiwarka.WyszukajPlacowki(
                                WyszukiwaneId,
                                WyszukiwanyKodKraju,
                                WyszukiwanyKodPocztowy,
                                WyszukiwaneMiasto,
                                WyszukiwanyAdres);

            // Both branches assign a new collection, so old results are always replaced and an
            // empty result clears the list; if the service returned null, Any would throw
            // ArgumentNullException.
            if (wyszukane.Any())
            {
                WyszukanePlacowki = new ObservableCollection<PlacowkaUps>(wyszukane);
            }
            else
            {
                WyszukanePlacowki = new ObservableCollection<PlacowkaUps>();
            }
        }

        /// <summary>
        /// Returns false while no location is selected and true otherwise; it changes no state.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (this.WybranaPlacowka == null) return false;

            return true;
        }
        #endregion
    }
}
