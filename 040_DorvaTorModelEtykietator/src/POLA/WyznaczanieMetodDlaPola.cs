/*
 * Fills in the export method for carrier field values that have none (Brak), using the carrier
 * field definitions from the configuration. A method is assigned only when the field's definitions
 * give exactly one candidate; otherwise the value keeps Brak.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.Etykietator.POLA
{
    public class WyznaczanieMetodDlaPola
    {
        private IZarzadzaniePolamiPrzewoznikow _konfiguracja;
        
        public WyznaczanieMetodDlaPola(IZarzadzaniePolamiPrzewoznikow konfiguracja)
        {
            _konfiguracja = konfiguracja;
        }
        
        public void Napraw(List<WartoscPolaPrzewoznika> pola)
        {
            // Only values still set to Brak are touched; values that already have a method keep
            // it.
            var wynik = pola.Where(x => x.Metoda == MetodaEksportuEnum.Brak).ToList();
            foreach (var pole in wynik)
            {
                var metoda = UstalMetodeDlaPola(pole);
                if (metoda != MetodaEksportuEnum.Brak)
                    pole.Metoda = metoda;
            }
        }

        private MetodaEksportuEnum UstalMetodeDlaPola (WartoscPolaPrzewoznika pole)
        {
            // Collects every configured method for this field; GetDefinicje is called again for
            // each field that is fixed.
            var metodyPola = _konfiguracja.GetDefinicje().Where(x => x.Pole == pole.Pole).Select(x => x.Metoda).ToList();

            if (!metodyPola.Any())
                return MetodaEksportuEnum.Brak;

            // jeżeli bezsensownie duplikowane definicje to pomijam
            if (metodyPola.Count == 1)
                return metodyPola.First();
            
            // Two or more candidates are ambiguous, so no method is chosen.
            return MetodaEksportuEnum.Brak;
        }
    }
}
