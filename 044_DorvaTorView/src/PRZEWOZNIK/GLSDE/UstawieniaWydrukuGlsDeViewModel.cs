/*
 * View model for the GLS DE print settings. On construction it reads the settings object from its
 * file and fills the printer list and the label size list. The view edits Ustawienia directly, and
 * PrzedZapisem writes the whole object back through the same file settings store.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public class UstawieniaWydrukuGlsDeViewModel : UstawieniaViewModelBase

    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private UstawieniaWydrukuGlsDe _ustawienia;
        private ObservableCollection<string> _zainstalowaneDrukarki;
        private ObservableCollection<WielkoscEtykietyGlsDe> _dostepneWielkosci;

        public UstawieniaWydrukuGlsDeViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Loaded under UstawieniaWydrukuGlsDe.NAZWA_PLIKU, while DoPliku below receives only
            // the object.
            this.Ustawienia =
            _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
            // The printer list is read once here, so printers installed later appear only when the
            // view model is created again.
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // Every value of WielkoscEtykietyGlsDe is offered as a label size.
            DostepneWielkosci = EnumExtension.GetObservableCollection<WielkoscEtykietyGlsDe>();
        }

        public UstawieniaWydrukuGlsDe Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<WielkoscEtykietyGlsDe> DostepneWielkosci
        {
            get => _dostepneWielkosci;
            set
            {
                if (Equals(_dostepneWielkosci, value)) return;
                _dostepneWielkosci = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes the current settings to file and always returns true, so a failure in DoPliku can
        /// only surface as an exception.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }

}
