/*
 * View model for print settings. The constructor loads UstawieniaWydrukuSchenker from the file
 * store and fills the printer list and two format lists, and PrzedZapisem writes the settings back
 * through the same store. The settings object and each list are exposed as properties that raise
 * change notifications only when a different value is assigned.
 */
namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL
{
    using System.Collections.ObjectModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.WYDRUKI;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.View.COMMON.BASE;

    public class UstawieniaWydrukuSchenkerViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        private ObservableCollection<FormatWydrukuSchenker> dostepneFormatyWydrukuParcel;
        private ObservableCollection<FormatWydrukuSchenker> dostepneFormatyWydrukuSystem;
        private ObservableCollection<string> zainstalowaneDrukarki;
        private UstawieniaWydrukuSchenker ustawienia;

        public UstawieniaWydrukuSchenkerViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Settings are read once, at construction; PrzedZapisem saves whatever object
            // Ustawienia holds at that moment.
            this.Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSchenker>(UstawieniaWydrukuSchenker.NAZWA_PLIKU);

            // Printer names come from DrukarkiService.GetZainstalowaneZPustym and are copied into
            // an ObservableCollection so they can be bound.
            this.ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
            // The parcel list offers only FormatWydrukuSchenker.NieDotyczy, while the system list
            // gets every value of the enum.
            this.DostepneFormatyWydrukuParcel = new ObservableCollection<FormatWydrukuSchenker>
            {
                FormatWydrukuSchenker.NieDotyczy,
            };
            this.DostepneFormatyWydrukuSystem = EnumExtension.GetObservableCollection<FormatWydrukuSchenker>();
        }

        public ObservableCollection<FormatWydrukuSchenker> DostepneFormatyWydrukuParcel
        {
            get { return dostepneFormatyWydrukuParcel; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check:
                // assigning the same instance raises nothing, but a new instance with the same
                // items raises a notification.
                if (Equals(dostepneFormatyWydrukuParcel, value))
                {
                    return;
                }

                dostepneFormatyWydrukuParcel = value;
                OnPropertyChanged(() => this.DostepneFormatyWydrukuParcel);
            }
        }

        public ObservableCollection<FormatWydrukuSchenker> DostepneFormatyWydrukuSystem
        {
            get { return dostepneFormatyWydrukuSystem; }
            set
            {
                if (Equals(dostepneFormatyWydrukuSystem, value))
                {
                    return;
                }

                dostepneFormatyWydrukuSystem = value;
                OnPropertyChanged(() => this.DostepneFormatyWydrukuSystem);
            }
        }

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return zainstalowaneDrukarki; }
            set
            {
                if (Equals(zainstalowaneDrukarki, value))
                {
                    return;
                }

                zainstalowaneDrukarki = value;
                OnPropertyChanged(() => this.ZainstalowaneDrukarki);
            }
        }

        public UstawieniaWydrukuSchenker Ustawienia
        {
            get { return ustawienia; }
            set
            {
                // Static object.Equals handles null on either side before calling the settings
                // type's own Equals.
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                OnPropertyChanged(() => this.Ustawienia);
            }
        }

        /// <summary>
        /// Writes the settings file and always returns true, so this view model never blocks a
        /// save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(this.Ustawienia);
            return true;
        }
    }
}
