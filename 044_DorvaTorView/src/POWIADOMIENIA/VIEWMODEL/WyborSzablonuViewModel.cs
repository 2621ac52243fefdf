/*
 * Backs a template chooser. The constructor stores the message text and the list of
 * configurations, and preselects the first entry when the list is not empty. WybranySzablon
 * follows the user's choice, and PrzedZapisem returns true only while a template is selected. With
 * an empty list, PrzedZapisem therefore returns false until something is chosen.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    public class WyborSzablonuViewModel : UstawieniaViewModelBase
    {
        #region Fields

        private string _wiadomosc;
        private ObservableCollection<InformacjaOKonfiguracji> _WyswietloneSzablony;
        private InformacjaOKonfiguracji _WybranySzablon;

        #endregion

        #region Constructors

        public WyborSzablonuViewModel(List<InformacjaOKonfiguracji> szablony, string wiadomosc)
        {
            Wiadomosc = wiadomosc;
            WyswietloneSzablony = szablony.ToObservableCollection();

            // An empty list leaves WybranySzablon null, which makes PrzedZapisem return false.
            if (WyswietloneSzablony.Any())
            {
                WybranySzablon = WyswietloneSzablony.FirstOrDefault();
            }
        }

        #endregion

        #region Properties

        public string Wiadomosc
        {
            get { return _wiadomosc; }
            set
            {
                // Ordinal comparison: equal text, null against null included, raises no change
                // notification.
                if (string.Equals(_wiadomosc, value))
                {
                    return;
                }

                _wiadomosc = value;

                OnPropertyChanged(nameof(Wiadomosc));
            }
        }

        public ObservableCollection<InformacjaOKonfiguracji> WyswietloneSzablony
        {
            get { return _WyswietloneSzablony; }
            set
            {
                if (Equals(_WyswietloneSzablony, value))
                {
                    return;
                }

                _WyswietloneSzablony = value;

                OnPropertyChanged(nameof(WyswietloneSzablony));
            }
        }

        public InformacjaOKonfiguracji WybranySzablon
        {
            get { return _WybranySzablon; }
            set
            {
                if (Equals(_WybranySzablon, value))
                {
                    return;
                }

                _WybranySzablon = value;

                OnPropertyChanged(nameof(WybranySzablon));
            }
        }

        #endregion

        #region UstawieniaViewModelBase

        /// <summary>
        /// True only when WybranySzablon is set; a null selection returns false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return WybranySzablon != null;
        }

        #endregion
    }
}
