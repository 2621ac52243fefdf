using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Okno wyboru jednego obiektu z listy (pokazywana jest NazwaWyswietlana).
    /// Zapis jest możliwy dopiero po wybraniu obiektu; wywołujący odczytuje WybranyObiekt, gdy CzyZapisany.
    /// </summary>
    public class WybierzObiektViewModel : UstawieniaViewModelBase
    {
        public WybierzObiektViewModel(string podpowiedz, List<IObiektDoWyboru> obiekty)
        {
            Podpowiedz = podpowiedz;
            Obiekty = new ObservableCollection<IObiektDoWyboru>(obiekty);
        }

        public string Podpowiedz { get; }

        public ObservableCollection<IObiektDoWyboru> Obiekty { get; }

        private IObiektDoWyboru _wybranyObiekt;
        public IObiektDoWyboru WybranyObiekt
        {
            get => _wybranyObiekt;
            set
            {
                if (Equals(_wybranyObiekt, value))
                    return;

                _wybranyObiekt = value;
                RaisePropertyChanged(nameof(WybranyObiekt));
            }
        }

        public override bool PrzedZapisem()
        {
            return WybranyObiekt != null;
        }
    }
}
