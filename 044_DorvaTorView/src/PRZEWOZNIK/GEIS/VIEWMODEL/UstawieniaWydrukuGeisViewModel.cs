/*
 * Backs the Geis label printing settings screen. The constructor loads the saved settings from the
 * settings location, or starts from a new object when nothing was loaded. It also fills the choice
 * lists for printers, resolutions, formats and label positions. The form edits Ustawienia, and
 * PrzedZapisem writes it back to the same file.
 */
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
    public class UstawieniaWydrukuGeisViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The settings object being edited, loaded from and saved under
        /// UstawieniaWydrukuGeis.NAZWA_PLIKU.
        /// </summary>
        private UstawieniaWydrukuGeis _Ustawienia;
        private ObservableCollection<string> _ZaintalowaneDrukarki;
        private ObservableCollection<RozdzielczoscEtykietyGeis> _DostepneRozdzielczosci;
        private ObservableCollection<FormatEtykietyGeis> _DostepneFormatyWydruku;
        private ObservableCollection<PozycjaEtykietyGeis> _DostepnePozycjeEtykiety;

        public UstawieniaWydrukuGeisViewModel()
        {
            // A null result from deserialization falls back to a new UstawieniaWydrukuGeis, so
            // Ustawienia is not null after construction.
            this.Ustawienia = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuGeis>(UstawieniaWydrukuGeis.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuGeis());
            // Printer names are read once at construction, so printers installed later appear only
            // in a new view model.
            this.ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
			// Lists every declared RozdzielczoscEtykietyGeis value, in the order Enum.GetValues
			// returns them, which is sorted by underlying value.
			this.DostepneRozdzielczosci = System.Enum.GetValues(typeof(RozdzielczoscEtykietyGeis)).Cast<RozdzielczoscEtykietyGeis>().ToList().ToObservableCollection();
            this.DostepneFormatyWydruku = EnumExtension.GetObservableCollection<FormatEtykietyGeis>();
            this.DostepnePozycjeEtykiety = EnumExtension.GetObservableCollection<PozycjaEtykietyGeis>();
		}
        public UstawieniaWydrukuGeis Ustawienia
        {
            get => _Ustawienia;
            // These setters raise PropertyChanged only when the value differs. For the
            // ObservableCollection properties that test is reference equality, so assigning a new
            // instance notifies the view, while edits inside a collection rely on its own change
            // events.
            set
            {
                if (object.Equals(_Ustawienia, value))
                    return;
                this._Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }
        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get => _ZaintalowaneDrukarki;
            set
            {
                if (object.Equals(_ZaintalowaneDrukarki, value))
                    return;
                this._ZaintalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZaintalowaneDrukarki));
            }
        }
        public ObservableCollection<RozdzielczoscEtykietyGeis> DostepneRozdzielczosci
        {
            get => _DostepneRozdzielczosci;
            set
            {
                if (object.Equals(_DostepneRozdzielczosci, value))
                    return;
                this._DostepneRozdzielczosci = value;
                RaisePropertyChanged(nameof(DostepneRozdzielczosci));
            }
        }
        public ObservableCollection<FormatEtykietyGeis> DostepneFormatyWydruku
        {
            get => _DostepneFormatyWydruku;
            set
            {
                if (object.Equals(_DostepneFormatyWydruku, value))
                    return;
                this._DostepneFormatyWydruku = value;
                RaisePropertyChanged(nameof(DostepneFormatyWydruku));
            }
        }
        public ObservableCollection<PozycjaEtykietyGeis> DostepnePozycjeEtykiety
        {
            get => _DostepnePozycjeEtykiety;
            set
            {
                if (object.Equals(_DostepnePozycjeEtykiety, value))
                    return;
                this._DostepnePozycjeEtykiety = value;
                RaisePropertyChanged(nameof(DostepnePozycjeEtykiety));
            }
        }

        /// <summary>
        /// Serializes the current settings to the file they were loaded from, then returns true so
        /// the save can proceed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            DorvaTor.Model.COMON.Serializacja.SerializeObject(this.Ustawienia, UstawieniaWydrukuGeis.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
            return true;
        }
    }
}
