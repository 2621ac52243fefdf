/*
 * View model for the company ordinary letter settings. The constructor loads the stored settings
 * with Odczytaj and offers every GabarytType value for selection. PrzedZapisem writes the settings
 * back with Zapisz. Both property setters raise a change notification only when the new value is
 * not equal to the current one.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public class UstawieniaPaczkaDoListZwyklyFirmowyViewModel : UstawieniaViewModelBase
    {
        private UstawieniaPaczkaDoListZwyklyFirmowy _ustawienia;
        private ObservableCollection<GabarytType> _dostepneGabaryty;

        public UstawieniaPaczkaDoListZwyklyFirmowyViewModel()
        {
            Ustawienia = UstawieniaPaczkaDoListZwyklyFirmowy.Odczytaj();
            // Enum.GetValues returns every declared GabarytType member, so a newly added size
            // appears in the list without changes here.
            var dostepneGabaryty = Enum.GetValues(typeof(GabarytType)).Cast<GabarytType>();
            DostepneGabaryty = new ObservableCollection<GabarytType>(dostepneGabaryty);
        }

        public UstawieniaPaczkaDoListZwyklyFirmowy Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<GabarytType> DostepneGabaryty
        {
            get { return _dostepneGabaryty; }
            set
            {
                if (Equals(_dostepneGabaryty, value))
                {
                    return;
                }

                _dostepneGabaryty = value;
                RaisePropertyChanged(nameof(DostepneGabaryty));
            }
        }

        /// <summary>
        /// Returns true once Zapisz completes; an exception thrown by Zapisz propagates instead.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
