/*
 * Code-behind for the settings window and the view model it edits. The view model loads the stored
 * settings when it is constructed, offers every package-kind value as a list, and writes the
 * settings back when the base class calls PrzedZapisem.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SELLO.DO_DELTAKURIER
{
    public partial class SelloDoDeltaUstawieniaView : DXWindow
    {
        public SelloDoDeltaUstawieniaView()
        {
            InitializeComponent();
        }
    }

    public class SelloDoDeltaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SelloDoDeltaUstawieniaViewModel()
        {
            Ustawienia = SelloDoDeltaUstawienia.Odczytaj();
            // Enum.GetValues returns the members sorted by underlying value, so the list follows
            // the enum's numbers, not its declaration order.
            DostepneRodzajePaczki = (from RodzajPaczkiDelta elem in Enum.GetValues(typeof(RodzajPaczkiDelta)) select elem).ToList().ToObservableCollection();
        }

        private SelloDoDeltaUstawienia _ustawienia;
        public SelloDoDeltaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // The settings class does not override Equals, so this is a reference check:
                // assigning the same instance again raises nothing.
                if(Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }

        private ObservableCollection<RodzajPaczkiDelta> _dostepneRodzajePaczki;
        public ObservableCollection<RodzajPaczkiDelta> DostepneRodzajePaczki
        {
            get => _dostepneRodzajePaczki;
            set
            {
                if(Equals(_dostepneRodzajePaczki, value))
                    return;

                _dostepneRodzajePaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.DostepneRodzajePaczki);
            }
        }

        /// <summary>
        /// Saves, then always returns true. An exception from Zapisz propagates to the caller
        /// instead of producing false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
