/*
 * Provides the Pharmalink print-settings view and its view model, which loads the settings object
 * from its file together with the installed-printer list and the label-format descriptions for
 * selection. When the settings are saved, PrzedZapisem writes the same settings object back to
 * that file and allows the save to continue.
 */
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    public partial class UstawieniaWydrukuPharmalinkView : System.Windows.Controls.UserControl
    {
        public UstawieniaWydrukuPharmalinkView()
        {
            this.InitializeComponent();
        }
    }

    /// <summary>
    /// Settings, printers and formats are all loaded once in the constructor; the property setters
    /// only raise change notifications when a different object is assigned.
    /// </summary>
    public class UstawieniaWydrukuPharmalinkViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        public UstawieniaWydrukuPharmalinkViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));

            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPharmalink>(UstawieniaWydrukuPharmalink.NAZWA_PLIKU);
            // The printer list comes from DrukarkiService.GetZainstalowaneZPustym and is wrapped
            // in an ObservableCollection for binding.
            ZainstalowaneDrukarki = DrukarkiService.GetZainstalowaneZPustym().ToObservableCollection();
            // The format options are the enum's GetOpisy strings, not enum values, so a selection
            // bound to them is text.
            DostepneFormatyEtykiet = EnumExtension.GetOpisy<FormatEtykietyPharmalink>().ToObservableCollection();
        }

        private ObservableCollection<string> _zainstalowaneDrukarki;
        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get => _zainstalowaneDrukarki;
            set
            {
                if (object.Equals(_zainstalowaneDrukarki, value))
                    return;

                _zainstalowaneDrukarki = value;
                OnPropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        private ObservableCollection<string> _dostepneFormatyEtykiet;
        public ObservableCollection<string> DostepneFormatyEtykiet
        {
            get => _dostepneFormatyEtykiet;
            set
            {
                if (object.Equals(_dostepneFormatyEtykiet, value))
                    return;

                _dostepneFormatyEtykiet = value;
                OnPropertyChanged(nameof(DostepneFormatyEtykiet));
            }
        }

        private UstawieniaWydrukuPharmalink _ustawienia;
        public UstawieniaWydrukuPharmalink Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Always writes the current Ustawienia object to its file and returns true, so saving
        /// never stops here; a PharmalinkEksportService created earlier keeps its old copy.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
