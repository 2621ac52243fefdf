/*
 * Sets payment forms on the final document of a transaction from a configured field. Wykonaj reads
 * the document's connection id and stops with a failure when the field defines no payment form
 * name. Otherwise it passes the id and the field to ZaktualizujFormyPlatnosci and reports success.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class PrzeniesieniePlatnosci : IAkcjaSynchronizacji
    {
        private PrzeniesieniePlatnosciUstawienia _ustawienia;
        private ISferaAktualizacjaFormyPlatnosci _zapisPlatnosci;

        public PrzeniesieniePlatnosci(PrzeniesieniePlatnosciUstawienia ustawienia, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {
            this._ustawienia = ustawienia;
            this._zapisPlatnosci = zapisPlatnosci;
        }

        public DorvaTor.SELLO.MODEL.StanOperacji Wykonaj(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja)
        {
            // DokumentKoncowy must be a Dokument: any other type throws InvalidCastException, and
            // null throws NullReferenceException when Connection is read.
            Int64 id = ((DorvaTor.SUBIEKT_GT.MODEL.Dokument)transakcja.DokumentKoncowy).Connection.Id;
            if (!_ustawienia.PoleFormyPlatnosci.DefiniujeNazweFormyPlatnosci())
            {
                return new DorvaTor.SELLO.MODEL.StanOperacji(false, "Puste pole formy płatności");
            }
            // Errors from the update are not caught here and reach the caller.
            this._zapisPlatnosci.ZaktualizujFormyPlatnosci(id, _ustawienia.PoleFormyPlatnosci);
            return new DorvaTor.SELLO.MODEL.StanOperacji(true, "Ok");
        }
    }
}
