/*
 * A form for WZA print settings that reads a UstawieniaWydrukuWza object from the file settings
 * store and writes it back before saving. The constructor loads the settings under
 * UstawieniaWydrukuWza.NAZWA_PLIKU, lists the installed printers and offers every
 * FormatEtykietyWza value as a label format choice. Edits bound to the properties of Ustawienia
 * change that loaded object in place. PrzedZapisem then stores the object that Ustawienia holds at
 * that moment.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL
{
    public class UstawieniaWydrukuWzaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private ObservableCollection<FormatEtykietyWza> _dostepneFormatyEtykiet;
        private UstawieniaWydrukuWza _ustawienia;

        public UstawieniaWydrukuWzaViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuWza>(UstawieniaWydrukuWza.NAZWA_PLIKU);
            // The list comes from GetZainstalowaneZPustym and is copied into a new observable
            // collection; it is read only once, so printers installed later appear only after the
            // form is created again.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Built from the enum, so a value added to FormatEtykietyWza becomes selectable
            // without changes here.
            DostepneFormatyEtykiet = EnumExtension.GetObservableCollection<FormatEtykietyWza>();
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                if (Equals(_zainstalowaneDrukarki, value))
                    return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged(() => ZainstalowaneDrukarki);
            }
        }

        public ObservableCollection<FormatEtykietyWza> DostepneFormatyEtykiet
        {
            get { return _dostepneFormatyEtykiet; }
            set
            {
                if (Equals(_dostepneFormatyEtykiet, value))
                    return;
                _dostepneFormatyEtykiet = value;
                OnPropertyChanged(() => DostepneFormatyEtykiet);
            }
        }

        public UstawieniaWydrukuWza Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Writes Ustawienia to the file store and always returns true, so saving continues after
        /// the write.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
