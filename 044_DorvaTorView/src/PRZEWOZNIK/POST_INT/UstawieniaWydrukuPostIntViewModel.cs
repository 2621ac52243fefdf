/*
 * View model for the PostInt print settings: it loads the settings from an XML file through the
 * file settings store, offers the installed printers and every value of both format enums as
 * choices, and writes the settings back before saving.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public class UstawieniaWydrukuPostIntViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _baza;
        public UstawieniaWydrukuPostIntViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // The settings are read once here; edits in the view change this object, which
            // PrzedZapisem later writes back.
            Ustawienia = _baza.ZPliku<UstawieniaWydrukuPostInt>("post_int_ustawienia_wydruku.xml");
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
            // Every enum value is offered, so the label and dispatch format choices come from
            // FormatWydrukuPostInt and FormatWydrukuDispatchPostInt rather than from the stored
            // settings.
            DostepneFormatyEtykiet = EnumExtension.GetObservableCollection<FormatWydrukuPostInt>();
            DostepneFormatyDispatch = EnumExtension.GetObservableCollection<FormatWydrukuDispatchPostInt>();
        }

        private DorvaTor.Model.PRZEWOZNIK.POST_INT.UstawieniaWydrukuPostInt ustawienia;
        /// <summary>
        /// Replacing the settings object raises a change notification so bindings pick up the new
        /// instance.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.POST_INT.UstawieniaWydrukuPostInt Ustawienia { get { return ustawienia; } set { ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); } }

        private ObservableCollection<string> zainstalowaneDrukarki;
        public ObservableCollection<string> ZainstalowaneDrukarki { get { return zainstalowaneDrukarki; } set { zainstalowaneDrukarki = value; OnPropertyChanged(nameof(ZainstalowaneDrukarki)); } }
        private ObservableCollection<FormatWydrukuPostInt> dostepneFormatyWydruku;
        public ObservableCollection<FormatWydrukuPostInt> DostepneFormatyEtykiet { get { return dostepneFormatyWydruku; } set { dostepneFormatyWydruku = value; OnPropertyChanged(nameof(DostepneFormatyEtykiet)); } }

        private ObservableCollection<FormatWydrukuDispatchPostInt> dostepneFormatyDispatch;
        public ObservableCollection<FormatWydrukuDispatchPostInt> DostepneFormatyDispatch { get { return dostepneFormatyDispatch; } set { dostepneFormatyDispatch = value; OnPropertyChanged(nameof(DostepneFormatyDispatch)); } }

        /// <summary>
        /// Saving writes the current settings through the file store and always returns true, so
        /// the save is never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(this.Ustawienia);
            return true;
        }
    }
}
