/*
 * Code-behind for a settings view, plus a view model that loads pallet-shipment settings when it
 * is constructed. The view model also offers every pallet type and notification method as lists
 * for binding, and saves the settings before the base class's save procedure. Each property setter
 * raises a change notification only when the new value differs from the stored one.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for SubiektGtDoPrzesylkaPaletowaUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGtDoPrzesylkaPaletowaUstawieniaView
    {
        public SubiektGtDoPrzesylkaPaletowaUstawieniaView()
        {
            InitializeComponent();
        }
    }

    [Serializable]
    public class SubiektGtDoPrzesylkaPaletowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SubiektGtDoPrzesylkaPaletowaUstawienia _ustawienia;

        /// <summary>
        /// Settings are read first, then each enum's values are listed in ascending order of their
        /// underlying numbers, so the lists always match the enum definitions.
        /// </summary>
        public SubiektGtDoPrzesylkaPaletowaUstawieniaViewModel()
        {
            Ustawienia = SubiektGtDoPrzesylkaPaletowaUstawienia.Odczytaj();
            DostepneRodzajePalety = Enum.GetValues(typeof(RodzajPaletyType)).Cast<RodzajPaletyType>().ToList().ToObservableCollection();
            DostepneRodzajePowiadomien = Enum.GetValues(typeof(ESposobPowiadomieniaType)).Cast<ESposobPowiadomieniaType>().ToList().ToObservableCollection();
        }
        
        public SubiektGtDoPrzesylkaPaletowaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // The static Equals compares null-safely, so assigning the same object or null
                // twice raises no change notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(()=>Ustawienia);
            }
        }

        private ObservableCollection<RodzajPaletyType> _dostepneRodzajePalety;

        public ObservableCollection<RodzajPaletyType> DostepneRodzajePalety {
            get { return _dostepneRodzajePalety; }
            set
            {
                if (Equals(_dostepneRodzajePalety, value)) return;
                _dostepneRodzajePalety = value;
                OnPropertyChanged(()=>DostepneRodzajePalety);
            }
        }

        private ObservableCollection<ESposobPowiadomieniaType> _dostepneRodzajePowiadomien;

        public ObservableCollection<ESposobPowiadomieniaType> DostepneRodzajePowiadomien {
            get { return _dostepneRodzajePowiadomien; }
            set
            {
                if (Equals(_dostepneRodzajePowiadomien, value)) return;
                _dostepneRodzajePowiadomien = value;
                OnPropertyChanged(()=>DostepneRodzajePowiadomien);
            }
        }
        
        /// <summary>
        /// Metoda wywoływana przed procedurą zapisu ustawień
        /// </summary>
        public override bool PrzedZapisem()
        {
            // Saves the current settings object, which must be non-null here or this call throws.
            // The method then always returns true.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
