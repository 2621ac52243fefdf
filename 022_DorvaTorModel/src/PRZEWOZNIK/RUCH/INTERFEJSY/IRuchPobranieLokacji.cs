using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY
{
    /// <summary>
    /// Both methods return points in the same LokacjaRuch shape, whatever their source.
    /// </summary>
    public interface IRuchPobranieLokacji
    {
        /// <summary>
        /// Pobiera listę punktów PPK i PSF
        /// </summary>
        /// <returns></returns>
        List<LokacjaRuch> GetListaPOPeR();
        /// <summary>
        /// Pobiera listę punktów Orlen w postaci POPeR (w oparciu o mapę <see cref="LokacjaOrlenRuch.NumerPlacowki"/> => <see cref="LokacjaRuch.KodPoper"/>)
        /// </summary>
        /// <returns></returns>
        List<LokacjaRuch> GetListaPOPeROrlen();
    }
}
