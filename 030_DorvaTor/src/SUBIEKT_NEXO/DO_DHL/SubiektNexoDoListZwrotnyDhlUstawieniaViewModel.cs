/*
 * Backs the settings screen for DHL return labels made from Subiekt nexo. The constructor loads
 * the saved settings from an XML file through the injected file-settings store. It also fills the
 * service types the screen offers and the package types taken from TypPaczkiDhl24. Each property
 * notifies the view only when its value changes. PrzedZapisem writes the settings back through the
 * same store.
 */
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    public class SubiektNexoDoListZwrotnyDhlUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// This store both loads the settings in the constructor and saves them in PrzedZapisem.
        /// </summary>
        private IBazaUstawienPlikowych _baza;

        public SubiektNexoDoListZwrotnyDhlUstawieniaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;

            Ustawienia = _baza.ZPliku<SubiektNexoDoListZwrotnyDhlUstawienia>("subiekt_nexo_dhl_zwrot_ustawienia.xml");
            // Only the Connect and Krajowa service types are offered for returns.
            DostepneTypyUslug = new ObservableCollection<TypUslugiZwrotuDhl>()
            {
                TypUslugiZwrotuDhl.Connect,
                TypUslugiZwrotuDhl.Krajowa
            };

            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhl24>();
        }

        private SubiektNexoDoListZwrotnyDhlUstawienia _Ustawienia;
        public SubiektNexoDoListZwrotnyDhlUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // Equals skips the notification when the same or an equal value is assigned.
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<TypUslugiZwrotuDhl> _DostepneTypyUslug;
        public ObservableCollection<TypUslugiZwrotuDhl> DostepneTypyUslug
        {
            get { return _DostepneTypyUslug; }
            set
            {
                if (Equals(_DostepneTypyUslug, value)) return;
                _DostepneTypyUslug = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<TypPaczkiDhl24> _DostepneTypyPaczek;
        public ObservableCollection<TypPaczkiDhl24> DostepneTypyPaczek
        {
            get { return _DostepneTypyPaczek; }
            set
            {
                if (Equals(_DostepneTypyPaczek, value)) return;
                _DostepneTypyPaczek = value;
                OnPropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // This saves the object currently held in Ustawienia and always returns true.
            _baza.DoPliku(Ustawienia);
            
            return true;
        }
    }
}
