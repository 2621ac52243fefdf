/*
 * Checks a package against one MaksymalneParametryPaczki. The order is weight, then the sum of the
 * three sides, then each side, stopping at the first limit exceeded. A limit of zero or less
 * disables its own check, and a value equal to a limit still fits.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class MaksymalneParametryPaczkiService
    {
        private readonly MaksymalneParametryPaczki _ustawienia;
        public MaksymalneParametryPaczkiService(MaksymalneParametryPaczki ustawienia) {
            _ustawienia = ustawienia;
        }


        public bool CzySieMiesci(decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            if (CzyWagaZaDuza(waga)) {
                return false;
            }

            if (CzySumaWymiarowZaDuza(dlugosc + szerokosc + wysokosc)) {
                return false;
            }

            if (CzyWymiaryZaDuze(dlugosc, szerokosc, wysokosc)) {
                return false;
            }
            return true;
        }
        
        private bool CzyWymiaryZaDuze(decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            // Skipped only when all three limits are non-positive. A zero limit among set ones
            // counts as no limit and sorts last.
            if (_ustawienia.Dlugosc <= 0 && _ustawienia.Szerokosc <= 0 && _ustawienia.Wysokosc <= 0) {
                return false;
            }

            // Both lists are sorted so the package may be turned: its shortest side is compared
            // with the shortest allowed side, and so on. Example: limits 60, 40 and 30 become 30,
            // 40, 60. A 50 x 20 x 35 package becomes 20, 35, 50 and fits, while 65 x 10 x 10 fails
            // because 65 > 60.
            var listaDozwolonych = new List<decimal>() {_ustawienia.Dlugosc, _ustawienia.Szerokosc, _ustawienia.Wysokosc}
                .Select(x => x <= 0 ? decimal.MaxValue : x)
                .OrderBy(x => x).ToList();

            var listaPaczki = new List<decimal>() {dlugosc, szerokosc, wysokosc}
                .OrderBy(x => x).ToList();
            
            //sprawdzamy trzy wymiary, najmniejszy z boku do najmniejszego i reszta 
            for (var i = 0; i < 3; i++) {
                if (listaPaczki[i] > listaDozwolonych[i]) {
                    return true;
                }
            }

            return false;
        }


        private bool CzySumaWymiarowZaDuza(decimal sumaWymiarow)
        {
            if (_ustawienia.SumaWymiarow <= 0) {
                return false;
            }

            return sumaWymiarow > _ustawienia.SumaWymiarow;
        }


        private bool CzyWagaZaDuza(decimal waga)
        {
            if (_ustawienia.Waga <= 0) {
                return false;
            }

            return waga > _ustawienia.Waga;
        }

    }
}
