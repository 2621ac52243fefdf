using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Settings view model of the GEIS CARGO export. Stored settings are loaded when it is built and
    /// written back by the base class's pre-save hook; the handling-unit codes are the choices for
    /// the default cargo unit.
    /// </summary>
    public class SubiektGtDoGeisCargoUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SubiektGtDoGeisCargoUstawienia _ustawienia;
        private ObservableCollection<string> _dostepneKodyJednManipulacyjnych;

        public SubiektGtDoGeisCargoUstawieniaViewModel(List<string> listaKodowJednManipulacyjnych)
        {
            Ustawienia = SubiektGtDoGeisCargoUstawienia.Odczytaj();
            DostepneKodyJednManipulacyjnych = new ObservableCollection<string>(listaKodowJednManipulacyjnych ?? new List<string>());
        }

        public SubiektGtDoGeisCargoUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> DostepneKodyJednManipulacyjnych
        {
            get { return _dostepneKodyJednManipulacyjnych; }
            set
            {
                if (Equals(_dostepneKodyJednManipulacyjnych, value))
                    return;

                _dostepneKodyJednManipulacyjnych = value;
                RaisePropertyChanged(nameof(DostepneKodyJednManipulacyjnych));
            }
        }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
