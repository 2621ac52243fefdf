using DorvaTor.View.COMMON.BASE;
using System;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public partial class PaczkaDoPrzesylkaPaletowaUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public PaczkaDoPrzesylkaPaletowaUstawieniaView()
        {
            this.InitializeComponent();
        }
    }
    [Serializable()]
    public partial class PaczkaDoPrzesylkaPaletowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private PaczkaDoPrzesylkaPaletowaUstawienia _ustawienia;
        /// <summary>
        /// Each view model reads its own copy from the file. Edits stay in memory until
        /// PrzedZapisem writes them.
        /// </summary>
        public PaczkaDoPrzesylkaPaletowaUstawieniaViewModel()
        {
            Ustawienia = PaczkaDoPrzesylkaPaletowaUstawienia.Odczytaj();
            // Lists every enum member, so a member added to RodzajPaletyType appears in the
            // choices without changes here.
            DostepneRodzajePalety = Enum.GetValues(typeof(RodzajPaletyType))
                          .Cast<RodzajPaletyType>()
                          .ToList().ToObservableCollection();

            DostepneRodzajePowiadomien = Enum.GetValues(typeof(ESposobPowiadomieniaType))
                          .Cast<ESposobPowiadomieniaType>()
                          .ToList().ToObservableCollection();
        }

        public PaczkaDoPrzesylkaPaletowaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // The settings class does not override Equals, so this is a reference check.
                // Assigning the same instance raises no event.
                if (object.Equals(_ustawienia, value)) return;

                _ustawienia = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.Ustawienia);
            }
        }

        private ObservableCollection<RodzajPaletyType> _dostepneRodzajePalety;

        public ObservableCollection<RodzajPaletyType> DostepneRodzajePalety
        {
            get { return _dostepneRodzajePalety; }
            set
            {
                if (Object.Equals(_dostepneRodzajePalety, value)) return;

                _dostepneRodzajePalety = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DostepneRodzajePalety);
            }
        }

        private ObservableCollection<ESposobPowiadomieniaType> _dostepneRodzajePowiadomien;

        public ObservableCollection<ESposobPowiadomieniaType> DostepneRodzajePowiadomien
        {
            get { return _dostepneRodzajePowiadomien; }
            set
            {
                if (Object.Equals(_dostepneRodzajePowiadomien, value)) return;

                _dostepneRodzajePowiadomien = value;
                OnPropertyChanged(PaczkaDoPrzesylkaPaletowaUstawieniaViewModel.PropertyArgsKlucze.DostepneRodzajePowiadomien);
            }
        }


        /// <summary>
        /// Returns true only after a successful write. An exception from Zapisz propagates to the
        /// caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
