/*
 * View model for the DSV print settings. It loads the settings from their file at construction and
 * supplies installed printer names and label formats for selection. When saving, it writes the
 * settings back through the same file store.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public class UstawieniaWydrukuDsvViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public UstawieniaWydrukuDsvViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Read from the file named by the settings type's constant; PrzedZapisem writes
            // through the same store.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDsv>(UstawieniaWydrukuDsv.NAZWA_PLIKU);
            // Printer names are read once here, so printers added later appear only in a new
            // instance.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            DostepneFormatyEtykiet = EnumExtension.GetObservableCollection<FormatEtykietyDsv>();
        }

        private UstawieniaWydrukuDsv ustawienia;

        /// <summary>
        /// Assigning a value equal to the current one raises no notification.
        /// </summary>
        public UstawieniaWydrukuDsv Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> zainstalowaneDrukarki;

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => zainstalowaneDrukarki;
            set
            {
                if (Equals(zainstalowaneDrukarki, value))
                {
                    return;
                }

                zainstalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        private ObservableCollection<FormatEtykietyDsv> dostepneFormatyEtykiet;

        public ObservableCollection<FormatEtykietyDsv> DostepneFormatyEtykiet
        {
            get => dostepneFormatyEtykiet;
            set
            {
                if (Equals(dostepneFormatyEtykiet, value)) return;

                dostepneFormatyEtykiet = value;
                OnPropertyChanged(nameof(DostepneFormatyEtykiet));
            }
        }

        /// <summary>
        /// Returns true after writing, so this step never blocks the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
