using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.COMMON
{
    /// <summary>
    /// Lets the operator pick one of several settings in a value-choice window (each shown as its
    /// name, workstation and kind); a single candidate is taken without asking, none or a closed
    /// window give null.
    /// </summary>
    public class WyborUstawieniaPrzezOperatora : IWyborUstawieniaPrzezOperatora
    {
        public Ustawienie Wybierz(List<Ustawienie> ustawienia)
        {
            if (ustawienia == null || !ustawienia.Any())
            {
                return null;
            }
            if (ustawienia.Count == 1)
            {
                return ustawienia[0];
            }

            var opisy = ustawienia.Select(x => x.ToString()).ToList();
            var viewModel = new WyborWartosciViewModel(opisy);
            new WyborWartosciView(viewModel).ShowDialog();
            int indeks = string.IsNullOrWhiteSpace(viewModel.WybranaWartosc) ? -1 : opisy.IndexOf(viewModel.WybranaWartosc);
            return indeks >= 0 ? ustawienia[indeks] : null;
        }
    }
}
