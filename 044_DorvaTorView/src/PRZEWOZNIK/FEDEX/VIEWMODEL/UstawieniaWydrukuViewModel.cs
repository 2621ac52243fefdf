/*
 * Loads the FedEx print settings from a file store when constructed, exposes the installed
 * printers for selection, and writes the settings back to the store before saving. The form edits
 * the Ustawienia object in place, so PrzedZapisem persists whatever the bindings have changed
 * since loading.
 */
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    public class UstawieniaWydrukuViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The same store serves the load in the constructor and the write in PrzedZapisem.
        /// </summary>
        private readonly IBazaUstawienPlikowych _baza;
        private UstawieniaWydruku ustawienia;
        public UstawieniaWydruku Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }
                ustawienia = value;
                this.RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> zainstalownaeDrukarki;
        public ObservableCollection<string> ZainstalownaeDrukarki
        {
            get => zainstalownaeDrukarki;
            set
            {
                if (Equals(zainstalownaeDrukarki, value))
                {
                    return;
                }
                zainstalownaeDrukarki = value;
                this.RaisePropertyChanged(nameof(ZainstalownaeDrukarki));
            }
        }

        public UstawieniaWydrukuViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // Read from the file named by UstawieniaWydruku.NAZWA_PLIKU.
            Ustawienia = _baza.ZPliku<UstawieniaWydruku>(UstawieniaWydruku.NAZWA_PLIKU);
            // The printer names come from DrukarkiService.GetZainstalowaneZPustym and fill the
            // selection list once; printers installed later appear only when a new view model is
            // built.
            ZainstalownaeDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        /// <summary>
        /// Writes the current settings and always returns true, so the save is never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
