/*
 * Carries out the two steps of one scheduler round. PobierzStatusy loads status data for a day
 * window from the history store and lets WyznaczanieStatusowDoPrzekazaniaService pick the statuses
 * to pass on. PrzetworzPojedynczy runs the processor on one status and records every resulting
 * event back in the history.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;

namespace DorvaTor.ModelSTD.STATUSY
{
    public class PrzetwarzanieStatusowService
    {
        private MechanizmObslugiStatusu _mechanizm;
        private string _nazwaBazyZrodla;
        private Zrodlo _rodzajZrodla;
        private IHistoriaStatusyDoObsluzenia _historia;
        private IPrzetwarzarkaStatusow _przetwarzarka;

        public PrzetwarzanieStatusowService(IHistoriaStatusyDoObsluzenia historia, IPrzetwarzarkaStatusow przetwarzarka, MechanizmObslugiStatusu mechanizm, string nazwaBazyZrodla, Zrodlo rodzajZrodla)
        {
            _historia = historia;
            _przetwarzarka = przetwarzarka;
            _mechanizm = mechanizm;
            _nazwaBazyZrodla = nazwaBazyZrodla;
            _rodzajZrodla = rodzajZrodla;
        }

        public List<StatusDoObslugiDlaDokumentow> PobierzStatusy(int liczbaDniWstecz)
        {
            // The window starts at today's midnight minus the day count; for example, 3 gives
            // midnight three days ago. A negative count moves the start into the future.
            var odDaty = DateTime.Today.AddDays(-1 * liczbaDniWstecz);
            var daneZrodlowe = _historia.PobierzStatusyDoObsluzenia(odDaty, _mechanizm);

            var wyznaczanieStatusow = new WyznaczanieStatusowDoPrzekazaniaService(_mechanizm, _rodzajZrodla, _nazwaBazyZrodla);
            return wyznaczanieStatusow.Wyznacz(ref daneZrodlowe);
        }

        public void PrzetworzPojedynczy(StatusDoObslugiDlaDokumentow status, out int liczbaPrzetworzonych, out int liczbaBledow)
        {
            // Both counts stay zero when the processor declines the status.
            liczbaPrzetworzonych = 0;
            liczbaBledow = 0;
            if (!_przetwarzarka.CzyPrzetwarzac(status)) return;
            var eventy = _przetwarzarka.PrzetworzStatus(status);
            foreach (var evt in eventy)
            {
                // Every event is marked as handled whether it succeeded or not, so liczbaBledow
                // never exceeds liczbaPrzetworzonych. For example, three events with one failure
                // give 3 and 1.
                _historia.OznaczStatusJakoObsluzony(evt);
                liczbaPrzetworzonych++;
                if (!evt.CzySukces)
                    liczbaBledow++;
            }
        }
    }
}
