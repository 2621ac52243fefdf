using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;

namespace DorvaTor.ModelSTD.WYDANIA.ROZLICZENIA
{
    /// <summary>
    /// Rozlicza braki towarów po symbolu: ilość brakująca danego towaru jest zdejmowana kolejno przez
    /// pozycje, którym zostaje przypisana. Braki tego samego symbolu są sumowane; przekazana lista
    /// nie jest zmieniana.
    /// </summary>
    public class RozliczenieBrakowTowaru
    {
        private readonly Dictionary<string, BrakTowaru> _pozostale = new Dictionary<string, BrakTowaru>();

        public RozliczenieBrakowTowaru(List<BrakTowaru> braki)
        {
            foreach (var brak in braki)
            {
                BrakTowaru pozostaly;
                if (_pozostale.TryGetValue(brak.Towar.Symbol, out pozostaly))
                {
                    pozostaly.Ilosc += brak.Ilosc;
                }
                else
                {
                    _pozostale.Add(brak.Towar.Symbol, new BrakTowaru(brak.Towar, brak.Ilosc));
                }
            }
        }

        /// <summary>
        /// Brak towaru o symbolu z ilością, której jeszcze nie zdjęto; symbol spoza braków rzuca KeyNotFoundException.
        /// </summary>
        public BrakTowaru GetDlaTowaru(string symbol)
        {
            return _pozostale[symbol];
        }

        public void Zdejmij(string symbol, decimal ilosc)
        {
            _pozostale[symbol].Ilosc -= ilosc;
        }
    }
}
