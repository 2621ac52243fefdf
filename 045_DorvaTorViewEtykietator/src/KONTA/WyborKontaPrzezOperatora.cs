/*
 * Lets the operator pick one access account from a list in a modal dialog and keeps the choice for
 * later retrieval.
 */
using DorvaTor.Model.Etykietator.KONTA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using System.Collections.Generic;
using System.Windows;

namespace DorvaTor.View.Etykietator.KONTA
{
    public class WyborKontaPrzezOperatora : IWyborKontaPrzezOperatora
    {
        private IKontoDostepowe _wybraneKonto;

        /// <summary>
        /// Blocks until the dialog closes and returns false when nothing was chosen. Any earlier
        /// choice is overwritten, so after a false result GetWybraneKonto returns null.
        /// </summary>
        public bool PokazOkno(List<IKontoDostepowe> listaKont)
        {
            var wybierzKontoViewModel = new WybierzKontoViewModel(listaKont, "Wybierz jedno z kont");
            var buforView = new WybierzKontoView(wybierzKontoViewModel);
            buforView.ShowDialog();

            _wybraneKonto = wybierzKontoViewModel.WybraneKonto;

            return _wybraneKonto != null;
        }

        public IKontoDostepowe GetWybraneKonto()
        {
            return _wybraneKonto;
        }
    }
}
