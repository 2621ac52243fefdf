using DorvaTor.Model.COMON;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Realises the order through Sfera into the given target document type (or the one the
        /// realisation settings give when none is named), the logged-in user as issuer when the
        /// settings say so. The realised document can then be shipped like any other.
        /// </summary>
        private void RealizujZMozliwaWysylka(DokumentSubiektGT dokument, object typDocelowy)
        {
            var realizacja = new RealizacjaZamowieniaSubiektGt(AdminPrefs.Instance.GetLoginZalogowanego(), GetSfera(), _ustawieniaRealizacjiZamowienia);
            realizacja.Realizuj(dokument, typDocelowy);
        }

        /// <summary>
        /// Realises the order into the document type the realisation settings give for it.
        /// </summary>
        private void RealizujDomyslnieZMozliwaWysylka(DokumentSubiektGT dokument)
        {
            var realizacja = new RealizacjaZamowieniaSubiektGt(AdminPrefs.Instance.GetLoginZalogowanego(), GetSfera(), _ustawieniaRealizacjiZamowienia);
            realizacja.RealizujDomyslnie(dokument);
        }
    }
}
