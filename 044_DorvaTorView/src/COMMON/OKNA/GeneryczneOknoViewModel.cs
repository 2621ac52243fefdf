using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.INTERFEJSY;

namespace DorvaTor.View.COMMON.OKNA
{
    /// <summary>
    /// Okno edycji dowolnego obiektu. Z akcją zapis przechodzi dopiero, gdy akcja uzna obiekt za poprawny
    /// i go zatwierdzi; jej błędy trafiają do Bledy, a okno zostaje otwarte.
    /// </summary>
    public class GeneryczneOknoViewModel : UstawieniaViewModelBase
    {
        private readonly IAkcjaOknaGenerycznego _akcja;

        public GeneryczneOknoViewModel(object wyswietlanyObiekt) : this(wyswietlanyObiekt, null)
        {
        }

        public GeneryczneOknoViewModel(object wyswietlanyObiekt, IAkcjaOknaGenerycznego akcja)
        {
            WyswietlanyObiekt = wyswietlanyObiekt;
            _akcja = akcja;
        }

        public object WyswietlanyObiekt { get; }

        private string _bledy;
        public string Bledy
        {
            get => _bledy;
            private set
            {
                if (string.Equals(_bledy, value))
                    return;

                _bledy = value;
                RaisePropertyChanged(nameof(Bledy));
            }
        }

        public override bool PrzedZapisem()
        {
            if (_akcja == null)
                return true;

            List<string> bledy;
            if (!_akcja.SprawdzPoprawnosc(WyswietlanyObiekt, out bledy) || !_akcja.Zatwierdz(WyswietlanyObiekt, out bledy))
            {
                Bledy = bledy == null ? null : bledy.ZlaczStringiEnter();
                return false;
            }
            Bledy = null;
            return true;
        }
    }
}
