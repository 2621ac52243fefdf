/*
 * View model for the business registered letter settings screen. The constructor loads the stored
 * settings and fills the lists of selectable sizes and EPO types. Each property setter ignores a
 * value equal to the current one and otherwise raises a change notification. PrzedZapisem writes
 * the settings back before the screen saves.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    [Serializable]
    public class SubiektGtDoFirmowaPoleconaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SubiektGtDoFirmowaPoleconaUstawienia _ustawienia;
        private ObservableCollection<GabarytType> _dostepneGabaryty;
        private ObservableCollection<RodzajeEpoPoczty> _dostepneRodzajeEpo;
        public SubiektGtDoFirmowaPoleconaUstawieniaViewModel()
        {
            Ustawienia = SubiektGtDoFirmowaPoleconaUstawienia.Odczytaj();
            // The sizes are listed in the enum's declaration order, taken directly from
            // Enum.GetValues.
            DostepneGabaryty = Enum.GetValues(typeof(GabarytType)).Cast<GabarytType>().ToList().ToObservableCollection();
            DostepneRodzajeEpo = EnumExtension.GetObservableCollection<RodzajeEpoPoczty>();
        }

        public SubiektGtDoFirmowaPoleconaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Uses Equals, so assigning the same object, or one that compares equal, raises no
                // notification.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ObservableCollection<GabarytType> DostepneGabaryty
        {
            get { return _dostepneGabaryty; }
            set
            {
                if (Equals(_dostepneGabaryty, value)) return;
                _dostepneGabaryty = value;
                OnPropertyChanged(() => DostepneGabaryty);
            }
        }

        public ObservableCollection<RodzajeEpoPoczty> DostepneRodzajeEpo
        {
            get { return _dostepneRodzajeEpo; }
            set
            {
                if (Equals(_dostepneRodzajeEpo, value)) return;
                _dostepneRodzajeEpo = value;
                OnPropertyChanged(() => DostepneRodzajeEpo);
            }
        }

        /// <summary>
        /// Always returns true once Zapisz finishes. An exception from Zapisz goes to the caller
        /// instead of returning false.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
