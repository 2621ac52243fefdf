/*
 * Backs the Pekaes print settings screen. The constructor loads the saved settings, the printer
 * names from DrukarkiService.GetZainstalowaneZPustym and every FormatEtykietyPekaes value, and
 * exposes them as properties that raise change notifications. PrzedZapisem writes the loaded
 * settings object back.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.WYDRUKI;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL
{
    internal class UstawieniaWydrukuPekaesViewModel : UstawieniaViewModelBase
    {
        private UstawieniaWydrukuPekaes ustawienia;
        private ObservableCollection<string> zaintalowaneDrukarki;
        private ObservableCollection<FormatEtykietyPekaes> dostepneFormatyEtykiet;

        public UstawieniaWydrukuPekaesViewModel()
        {
            Ustawienia = UstawieniaWydrukuPekaes.Odczytaj();
            ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            DostepneFormatyEtykiet = EnumExtension.GetObservableCollection<FormatEtykietyPekaes>();
        }

        public UstawieniaWydrukuPekaes Ustawienia
        {
            get => ustawienia;
            set
            {
                // Each setter compares with object.Equals and raises PropertyChanged only when the
                // value changes, so assigning the same instance again causes no refresh.
                if (object.Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get => zaintalowaneDrukarki;
            set
            {
                if (object.Equals(zaintalowaneDrukarki, value)) return;
                zaintalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZaintalowaneDrukarki));
            }
        }

        public ObservableCollection<FormatEtykietyPekaes> DostepneFormatyEtykiet
        {
            get => dostepneFormatyEtykiet;
            set
            {
                if (object.Equals(dostepneFormatyEtykiet, value)) return;
                dostepneFormatyEtykiet = value;
                OnPropertyChanged(nameof(DostepneFormatyEtykiet));
            }
        }

        /// <summary>
        /// Always returns true after saving; Zapisz is called on the current Ustawienia, so it must
        /// not be null here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
