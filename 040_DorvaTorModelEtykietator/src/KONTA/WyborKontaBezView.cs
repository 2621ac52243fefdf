using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONTA
{
    public class WyborKontaBezView : IWyborKonta
    {
        public IKontoDostepowe Wybierz(IKontaDostepowe konta, string wybraneGuidPrzewoznika)
        {
            // jeżeli podano guid konta, inne niż domyślne, to zwracam konto o tym guid
            if (string.IsNullOrWhiteSpace(wybraneGuidPrzewoznika) == false)
            {
                // Both sides are normalised to the "N" format, so "{...}", dashed or bare forms of
                // the same GUID match; an unparsable string or account Id throws FormatException.
                var guidNadany = new Guid(wybraneGuidPrzewoznika).ToString("N");
                var kontoNadane = konta.GetDaneKonta().FirstOrDefault(x => new Guid(x.Id).ToString("N") == guidNadany);
                // Null when no account has that GUID; there is no fallback to the default account
                // here.
                return kontoNadane;
            }
            // w przeciwnym wypadku zwracam konto domyślne
            return konta.GetDomyslneKonto();
        }
    }
}
