/*
 * Loads the Packeta label print settings from a settings file and exposes them, together with the
 * installed printers and every label format value, for binding. The settings are written back to
 * the file when the base class calls PrzedZapisem before saving.
 */
using System;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;


namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    public class UstawieniaWydrukuPacketaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _baza;
        public UstawieniaWydrukuPacketaViewModel(IBazaUstawienPlikowych baza)
        {
            // A null store throws at once, since both loading here and saving in PrzedZapisem go
            // through it.
            _baza = baza ?? throw new ArgumentNullException(nameof(baza));
            // The settings are assigned through the Ustawienia setter, so the change notification
            // fires for the loaded object.
            Ustawienia = _baza.ZPliku<UstawieniaWydrukuPacketa>(UstawieniaWydrukuPacketa.NAZWA_PLIKU);
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatEtykietyPacketa>();
        }



        private UstawieniaWydrukuPacketa _ustawienia;
        public UstawieniaWydrukuPacketa Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Equals skips reassigning and notifying when the same settings object is set
                // again. The other two properties follow the same pattern.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<FormatEtykietyPacketa> _dostepneFormaty;
        public ObservableCollection<FormatEtykietyPacketa> DostepneFormaty
        {
            get => _dostepneFormaty;
            set
            {
                if (Equals(_dostepneFormaty, value)) return;
                _dostepneFormaty = value;
                RaisePropertyChanged(nameof(DostepneFormaty));
            }
        }

        private ObservableCollection<string> _zainstalowaneDrukarki;
        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (Equals(_zainstalowaneDrukarki, value)) return;
                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        /// <summary>
        /// Writes the current settings back through the same store and always returns true, so this
        /// step never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
