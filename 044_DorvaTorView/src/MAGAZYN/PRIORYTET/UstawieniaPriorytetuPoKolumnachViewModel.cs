/*
 * Backs an editor for column-based scoring conditions. The constructor takes the defined
 * conditions, the available column names and a message service, fills the bound collections, and
 * checks each condition's column against the available names straight away. The same check runs
 * again in PrzedZapisem, so PrzedZapisem returns false while any condition names a column missing
 * from DostepneKolumny, and the offending names are shown to the user each time the check runs.
 * WybranyWarunek holds the current selection and raises change notification like the other
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.MAGAZYN.PRIORYTET
{
    public class UstawieniaPriorytetuPoKolumnachViewModel : UstawieniaViewModelBase
    {
        #region Fields

        /// <summary>
        /// Used only to show the unknown-column warning built in CzySaBledneKolumny.
        /// </summary>
        private IMessageBoxService _messageService;
        private ObservableCollection<string> _DostepneKolumny;
        private ObservableCollection<SposobPorownaniaZawartosciWPunktacji> _DostepneSposobyPorownania;
        private ObservableCollection<PunktacjaZawartosciKolumny> _WyswietloneWarunki;
        private PunktacjaZawartosciKolumny _WybranyWarunek;

        #endregion

        #region Constructors

        public UstawieniaPriorytetuPoKolumnachViewModel(List<PunktacjaZawartosciKolumny> zdefiniowaneWarunki, List<string> dostepneKolumny, IMessageBoxService messageService)
        {
            _messageService = messageService;

            WyswietloneWarunki = zdefiniowaneWarunki.Select(x => x.KlonujSerializujac()).ToList().ToObservableCollection();

            DostepneKolumny = dostepneKolumny.ToObservableCollection();
            // Offers every member of the comparison-mode enum as a choice, built by the
            // EnumExtension helper.
            DostepneSposobyPorownania = EnumExtension.GetObservableCollection<SposobPorownaniaZawartosciWPunktacji>();

            // Runs here so a mismatch is reported as soon as the editor opens; the returned flag
            // is ignored at this point.
            CzySaBledneKolumny();
        }

        #endregion

        #region Properties

        public ObservableCollection<string> DostepneKolumny
        {
            get { return _DostepneKolumny; }
            set
            {
                if (Equals(_DostepneKolumny, value))
                {
                    return;
                }

                _DostepneKolumny = value;

                OnPropertyChanged(nameof(DostepneKolumny));
            }
        }

        public ObservableCollection<SposobPorownaniaZawartosciWPunktacji> DostepneSposobyPorownania
        {
            get { return _DostepneSposobyPorownania; }
            set
            {
                if (Equals(_DostepneSposobyPorownania, value))
                {
                    return;
                }

                _DostepneSposobyPorownania = value;

                OnPropertyChanged(nameof(DostepneSposobyPorownania));
            }
        }

        public ObservableCollection<PunktacjaZawartosciKolumny> WyswietloneWarunki
        {
            get { return _WyswietloneWarunki; }
            set
            {
                if (Equals(_WyswietloneWarunki, value))
                {
                    return;
                }

                _WyswietloneWarunki = value;

                OnPropertyChanged(nameof(WyswietloneWarunki));
            }
        }

        public PunktacjaZawartosciKolumny WybranyWarunek
        {
            get { return _WybranyWarunek; }
            set
            {
                if (Equals(_WybranyWarunek, value))
                {
                    return;
                }

                _WybranyWarunek = value;

                OnPropertyChanged(nameof(WybranyWarunek));
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns true and shows one message listing the unknown names when any condition's
        /// NazwaKolumny is missing from DostepneKolumny. For example, with columns {A, B} and
        /// conditions on A, C and C, the message lists C twice, one per line. With no available
        /// columns at all the check is skipped and false is returned, so nothing is flagged.
        /// </summary>
        private bool CzySaBledneKolumny()
        {
            if (DostepneKolumny?.Any() != true)
            {
                return false;
            }

            var bledneKolumny = new List<string>();

            foreach (var warunek in WyswietloneWarunki)
            {
                if (!DostepneKolumny.Contains(warunek.NazwaKolumny))
                {
                    bledneKolumny.Add(warunek.NazwaKolumny);
                }
            }

            if (bledneKolumny != null && bledneKolumny.Any())
            {
                var bledneKolumnyString = bledneKolumny.ZlaczStringi(Environment.NewLine);

                _messageService.Show($"Niektóre ze zdefiniowanych warunków mają przypisaną kolumnę, która nie istnieje:{Environment.NewLine}{bledneKolumnyString}", "Błędne dane", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                return true;
            }

            return false;
        }

        #endregion

        #region UstawieniaViewModelBase

        /// <summary>
        /// Returns true only when the column check passes; a failing check also shows the warning
        /// again.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return !CzySaBledneKolumny();
        }

        #endregion
    }
}
