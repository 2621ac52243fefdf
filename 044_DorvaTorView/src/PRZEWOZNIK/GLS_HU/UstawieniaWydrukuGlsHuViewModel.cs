/*
 * Backs the GLS HU print settings screen. It exposes the editable settings, every label format
 * from the format enum, and the names of installed printers. Before saving, it writes the settings
 * to the file-based settings store. Each property setter raises a change notice only when given a
 * different value.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public class UstawieniaWydrukuGlsHuViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _baza;
        private UstawieniaWydrukuGlsHuBase _ustawienia;
        private ObservableCollection<FormatEtykietyGlsHu> _formatyEtykiet;
        private ObservableCollection<string> _zainstalowaneDrukarki;

        public UstawieniaWydrukuGlsHuViewModel(IBazaUstawienPlikowych baza, UstawieniaWydrukuGlsHuBase ustawienia)
        {
            _baza = baza;
            Ustawienia = ustawienia;

            // The format list is built once from the enum and the printer list once from installed
            // printers. A printer added later shows up only in a new instance.
            FormatyEtykiet = EnumExtension.GetObservableCollection<FormatEtykietyGlsHu>();
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
        }

        public UstawieniaWydrukuGlsHuBase Ustawienia { get => _ustawienia; set { if (object.Equals(_ustawienia, value)) { return; } _ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); } }
        public ObservableCollection<FormatEtykietyGlsHu> FormatyEtykiet { get => _formatyEtykiet; set { if (object.Equals(_formatyEtykiet, value)) { return; } _formatyEtykiet = value; OnPropertyChanged(nameof(FormatyEtykiet)); } }
        public ObservableCollection<string> ZainstalowaneDrukarki { get => _zainstalowaneDrukarki; set { if (object.Equals(_zainstalowaneDrukarki, value)) { return; } _zainstalowaneDrukarki = value; OnPropertyChanged(nameof(ZainstalowaneDrukarki)); } }
        public override bool PrzedZapisem()
        {
            // The current settings object is written to file on every save attempt. The method
            // then returns true so the save goes on.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
