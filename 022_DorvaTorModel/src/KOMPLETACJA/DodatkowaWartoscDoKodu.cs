/*
 * Pairs an extra scanned value with the scanned position it belongs to, so one scan can carry an
 * additional code.
 */
using System;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class DodatkowaWartoscDoKodu
    {
        /// <summary>
        /// Leaves both properties null.
        /// </summary>
        public DodatkowaWartoscDoKodu()
        {
        }

        public DodatkowaWartoscDoKodu(ZeskanowanaPozycja skompletowana, string wartosc)
        {
            ZeskanowanaWartosc = wartosc;
            SkompletowanaPozycja = skompletowana;
        }

        public string ZeskanowanaWartosc { get; set; }
        public ZeskanowanaPozycja SkompletowanaPozycja { get; set; }
    }
}
