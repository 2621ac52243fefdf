using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    /// <summary>
    /// Settings view model of the GEIS export. Stored settings are loaded when it is built and
    /// written back by the base class's pre-save hook; the handling-unit codes are the choices for
    /// the default cargo unit.
    /// </summary>
    public class SubiektGtDoGeisUstawieniaViewModel : UstawieniaViewModelBase
    {
        private SubiektGtDoGeisUstawienia _ustawienia;
        private ObservableCollection<string> _dostepneKodyJednManipulacyjnych;

        public SubiektGtDoGeisUstawieniaViewModel(List<string> listaKodowJednManipulacyjnych)
        {
            Ustawienia = SubiektGtDoGeisUstawienia.Odczytaj();
            DostepneKodyJednManipulacyjnych = new ObservableCollection<string>(listaKodowJednManipulacyjnych ?? new List<string>());
        }

        public SubiektGtDoGeisUstawienia Ustawienia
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
