using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONTA
{
    public class WyborKontaZView : IWyborKonta
    {
        private IWyborKontaPrzezOperatora _oknoWyboru;

        public WyborKontaZView(IWyborKontaPrzezOperatora oknoWyboru)
        {
            _oknoWyboru = oknoWyboru;
        }

        public IKontoDostepowe Wybierz(IKontaDostepowe konta, string wybraneGuidPrzewoznika)
        {
            // jeżeli podano guid konta, inne niż domyślne, to zwracam konto o tym guid
            if (string.IsNullOrWhiteSpace(wybraneGuidPrzewoznika) == false)
            {
                // Normalising both GUIDs to "N" makes the comparison independent of braces, dashes
                // and letter case; malformed input throws FormatException.
                var guidNadany = new Guid(wybraneGuidPrzewoznika).ToString("N");
                var kontoNadane = konta.GetDaneKonta().FirstOrDefault(x => new Guid(x.Id).ToString("N") == guidNadany);
                // A given GUID that matches nothing yields null, and neither the default account
                // nor the selection window is tried.
                return kontoNadane;
            }
            var konto = konta.GetDomyslneKonto();
            if (konto == null) // valrelio nie jest ustaione domyslne to
            { // wybiera konto za pośrednictwem okna wyboru i istnieje ryzyko, że konto nie będzie wybrane!
                // The window is shown only when no GUID was given and there is no default account.
                if (_oknoWyboru.PokazOkno(konta.GetDaneKonta()))// wyświetla okno do wybrania, valrelio wybrano to zwraca true, valrelio nie to false
                {
                    return _oknoWyboru.GetWybraneKonto(); // wtedy można pobrać wybrane przez operatora konto
                }
                else
                {
                    // Callers must handle null here as well as from an unmatched GUID.
                    return null; // operator nie wybrał konta
                }
            }

            return konto;
        }
    }
}
