/*
 * Fulfils one Subiekt GT order by id. It loads the document, refuses it unless it is still
 * unfulfilled, and delegates to the default fulfilment of a RealizacjaZamowieniaSubiektGt,
 * returning the documents it saved. That object is built anew for every call from the injected
 * Sfera service and settings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.SubiektGt.SferaSerwer
{
    public class RealizacjaZamowieniaService
    {
        private readonly SUBIEKT_GT.SubiektGTService _subiekt;

        private readonly SUBIEKT_GT.SFERA.SferaGtService _sfera;

        private readonly UstawieniaRealizacjiZamowieniaSubiektGt _ustawieniaRealizacjiZamowienia;

        public RealizacjaZamowieniaService(
            SUBIEKT_GT.SubiektGTService subiekt,
            SUBIEKT_GT.SFERA.SferaGtService sfera,
            UstawieniaRealizacjiZamowieniaSubiektGt ustawieniaRealizacjiZamowienia)
        {
            _subiekt = subiekt ?? throw new ArgumentNullException(nameof(subiekt));
            _sfera = sfera ?? throw new ArgumentNullException(nameof(sfera));
            _ustawieniaRealizacjiZamowienia = ustawieniaRealizacjiZamowienia ?? throw new ArgumentNullException(nameof(ustawieniaRealizacjiZamowienia));
        }

        public List<ZapisanyDokumentSubiektGt> RealizujZamowienie(int idDokumentu)
        {
            // The document is loaded with the empty country list that GetListaKrajow builds.
            DokumentSubiektGT dokument = _subiekt.PobierzDokument(idDokumentu, GetListaKrajow());

            if (!dokument.CzyZamowienieNieZrealizowane())
            {
                // SferaSerwerService sends this message, which names the full number and the id,
                // back to the client.
                throw new Exception($"Dokument {dokument.NumerPelny} ({dokument.ID}) jest już zrealizowany.");
            }

            return new RealizacjaZamowieniaSubiektGt(string.Empty, _sfera, _ustawieniaRealizacjiZamowienia).RealizujDomyslnie(dokument);
        }

        private ListaKrajow GetListaKrajow()
        {
            var listaKrajowPodstawowa = new List<Kraj>();
            return new ListaKrajow(listaKrajowPodstawowa);
        }
    }
}
