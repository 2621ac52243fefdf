/*
 * Backs a DevExpress window for creating, viewing or editing one report definition.
 * RaportViewModel holds the report being shown, every access level and a set of sample reports.
 * Choosing a sample and running ZastosujPrzyklad copies the sample's name, description and SQL
 * into the shown report. PrzedZapisem then uses the report's ID to decide whether to add the
 * report or update it through the report store passed to the constructor.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.RAPORTY;
using DorvaTor.Model.RAPORTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.RAPORTY.VIEW
{
    /// <summary>
    /// Interaction logic for RaportView.xaml
    /// </summary>
    public partial class RaportView : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// The caller supplies the view model, which becomes the DataContext only after
        /// InitializeComponent has built the XAML tree.
        /// </summary>
        public RaportView(RaportViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }

    public class RaportViewModel : UstawieniaViewModelBase
    {
        private IZarzadzanieRaportami _histoira;

        /// <summary>
        /// Leaves the report store and the shown report unset; only the two collections get empty
        /// instances, so bindings have something to read.
        /// </summary>
        public RaportViewModel()
        {
            Inicjalizacja();
        }
        public RaportViewModel(Raport raport, IZarzadzanieRaportami historia, bool czyPodglad)
        {
            _histoira = historia;
            CzyPodglad = czyPodglad;
            WyswietlonyRaport = raport;

            // Lists every declared PoziomDostepuRaportu value returned by Enum.GetValues, so all
            // access levels are offered.
            List <PoziomDostepuRaportu> l = ((PoziomDostepuRaportu[])System.Enum.GetValues(typeof(PoziomDostepuRaportu))).Cast<PoziomDostepuRaportu>().ToList();
            PoziomyDostepu = new ObservableCollection<PoziomDostepuRaportu>(l);
            DostepnePrzyklady = PrzykladyRaportow.GetRaporty().ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            PoziomyDostepu = new ObservableCollection<PoziomDostepuRaportu>();
            DostepnePrzyklady = new ObservableCollection<Raport>();
        }


        private Raport _wyswietlonyRaport;
        public Raport WyswietlonyRaport
        {
            get
            {
                return _wyswietlonyRaport;
            }
            set
            {
                if (object.Equals(_wyswietlonyRaport, value)) return;
                _wyswietlonyRaport = value;
                // ZastosujPrzyklad is announced as well because its getter builds a new
                // RelayCommand on each read; re-reading it makes bindings evaluate CanExecute
                // again.
                OnPropertyChanged(nameof(ZastosujPrzyklad));
                OnPropertyChanged(nameof(WyswietlonyRaport));
            }
        }

        private bool _czyPodglad;
        public bool CzyPodglad
        {
            get => _czyPodglad;
            set
            {
                if (_czyPodglad == value) return;
                _czyPodglad = value;
                OnPropertyChanged(nameof(CzyPodglad));
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<PoziomDostepuRaportu> _poziomyDostepu;
        public System.Collections.ObjectModel.ObservableCollection<PoziomDostepuRaportu> PoziomyDostepu
        {
            get => _poziomyDostepu;
            set
            {
                if (Equals(_poziomyDostepu, value)) return;
                _poziomyDostepu = value;
                OnPropertyChanged(nameof(PoziomyDostepu));
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Raport> _dostepnePrzyklady;
        public System.Collections.ObjectModel.ObservableCollection<Raport> DostepnePrzyklady
        {
            get => _dostepnePrzyklady;
            set
            {
                if (Equals(_dostepnePrzyklady, value)) return;
                _dostepnePrzyklady = value;
                OnPropertyChanged(nameof(DostepnePrzyklady));
            }
        }

        private Raport _wybranyPrzyklad;
        public Raport WybranyPrzyklad
        {
            get => _wybranyPrzyklad;
            set
            {
                if (Equals(_wybranyPrzyklad, value)) return;
                _wybranyPrzyklad = value;
                OnPropertyChanged(nameof(ZastosujPrzyklad));
                OnPropertyChanged(nameof(WybranyPrzyklad));
            }
        }

        public ICommand ZastosujPrzyklad
        {
            get
            {
                return new RelayCommand(ZastosujPrzykladExecute, CanZastosujPrzykladExecute);
            }
        }
        public bool CanZastosujPrzykladExecute()
        {
            return WybranyPrzyklad != null;
        }
        /// <summary>
        /// Overwrites only Nazwa, Opis and ZapytanieSql. The shown report keeps its ID and every
        /// other field, so applying a sample to a saved report with ID 7 still updates report 7.
        /// </summary>
        public void ZastosujPrzykladExecute()
        {
            WyswietlonyRaport.Nazwa = WybranyPrzyklad.Nazwa;
            WyswietlonyRaport.Opis = WybranyPrzyklad.Opis;
            WyswietlonyRaport.ZapytanieSql = WybranyPrzyklad.ZapytanieSql;
        }

        /// <summary>
        /// ID 0 means a new report, and the save counts as successful only when DodajRaport returns
        /// a value above 0. A positive ID goes to AktualizujRaport. A negative ID is neither added
        /// nor updated and yields false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (WyswietlonyRaport.ID == 0)
            {
                return _histoira.DodajRaport(WyswietlonyRaport) > 0;
            }
            else if (WyswietlonyRaport.ID > 0)
            {
                return _histoira.AktualizujRaport(WyswietlonyRaport);
            }
            return false;
        }
    }
}
