/*
 * Shows and saves the foreign-parcel settings. When constructed, the view model reads an
 * UstawieniaDokumentSnDoPaczkaZagraniczna from the settings store by its file name. It exposes
 * that object and the list of return methods for binding, and writes it back in PrzedZapisem. The
 * code-behind only loads the XAML.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for UstawieniaDokumentSnDoPaczkaZagranicznaView.xaml
    /// </summary>
    public partial class UstawieniaDokumentSnDoPaczkaZagranicznaView : UserControl
    {
        public UstawieniaDokumentSnDoPaczkaZagranicznaView()
        {
            InitializeComponent();
        }
    }

    public class UstawieniaDokumentSnDoPaczkaZagranicznaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _baza;
        private ObservableCollection<SposobZwrotuType> domyslneSposobyZwrotu;
        private UstawieniaDokumentSnDoPaczkaZagraniczna ustawienia;

        public UstawieniaDokumentSnDoPaczkaZagranicznaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            // Loaded once here; edits through bindings change this same object, which PrzedZapisem
            // later writes.
            Ustawienia = _baza.ZPliku<UstawieniaDokumentSnDoPaczkaZagraniczna>(UstawieniaDokumentSnDoPaczkaZagraniczna.NAZWA_PLIKU);

            DomyslneSposobyZwrotu = EnumExtension.GetObservableCollection<SposobZwrotuType>();
        }

        public ObservableCollection<SposobZwrotuType> DomyslneSposobyZwrotu
        {
            get { return domyslneSposobyZwrotu; }
            set
            {
                if (object.Equals(domyslneSposobyZwrotu, value)) return;
                domyslneSposobyZwrotu = value;
                NotifyPropertyChanged(nameof(DomyslneSposobyZwrotu));
            }
        }

        public UstawieniaDokumentSnDoPaczkaZagraniczna Ustawienia
        {
            get { return ustawienia; }
            set
            {
                // The settings class overrides no Equals, so this is reference equality: another
                // instance with equal values still notifies.
                if (object.Equals(ustawienia, value)) return;
                ustawienia = value;
                NotifyPropertyChanged(nameof(Ustawienia));
            }
        }


        public override bool PrzedZapisem()
        {
            // Always returns true after writing; an exception from DoPliku is not caught here and
            // reaches the caller.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
