/*
 * Moves status changes into WF-MAG documents. The constructor reads the WF-MAG configuration,
 * creates one WfMagService and passes it twice to PrzenoszenieStatusuDoDokumentuWfMag along with
 * the task's transfer settings. Wykonaj builds a PrzetwarzanieStatusowService with mechanism
 * WfMagPrzeniesienieStatusu and a Zrodlo derived from the configured document kind. It fetches
 * pending statuses from the processor's start point, processes each separately and sums successes
 * and errors into the result.
 */
using System;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.WFMAG.INTERFEJSY;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.WFMAG;
using DorvaTor.WFMAG.KONWERTERY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class PrzeniesienieStatusowDoWfMag : IWykonanieZadania
    {
        private readonly IHistoriaStatusyDoObsluzenia _historia;
        private readonly IPrzetwarzarkaStatusow _przetwarzarka;
        private readonly WfMagService _wfMag;
        private readonly PrzeniesienieStatusowDoWfMagUstawienia _ustawienia;
        
        public PrzeniesienieStatusowDoWfMag(IHistoriaStatusyDoObsluzenia historia,
            UstawienieZadaniaBase ustawienia)
        {
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            if (ustawienia is PrzeniesienieStatusowDoWfMagUstawienia == false)
            {
                throw new ArgumentException($"Nieprawidłowy typ obiektu ustawień: {ustawienia.GetType()}");
            }


            _ustawienia = ustawienia as PrzeniesienieStatusowDoWfMagUstawienia;
            // Konfiguracja is read once, at construction. The single WfMagService fills both
            // processor dependencies and also supplies the database in Wykonaj.
            _wfMag = new WfMagService(Konfiguracja.Odczytaj());
            _przetwarzarka = new PrzenoszenieStatusuDoDokumentuWfMag(
                _ustawienia.Ustawienia,
                _wfMag,
                _wfMag);
        }
        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje(guidWykonania + " rozpoczęcie zadania");
            // The Zrodlo recorded for this run is mapped from the settings' RodzajDokumentu by
            // ZrodloNaRodzajDokumentuWfMag.NaZrodlo, so one task instance serves one document
            // kind.
            var zlecenie = new PrzetwarzanieStatusowService(_historia, _przetwarzarka,
                MechanizmObslugiStatusu.WfMagPrzeniesienieStatusu, _wfMag.Baza.GetBazaDanych(), ZrodloNaRodzajDokumentuWfMag.NaZrodlo(_ustawienia.Ustawienia.RodzajDokumentu));

            // These two calls sit outside the try, so their exceptions are not counted and
            // propagate from Wykonaj.
            int opdowiedniaData = _przetwarzarka.GetOdKiedyPobieracZmiany();
            var statusydoObslugi = zlecenie.PobierzStatusy(opdowiedniaData);
            Loger.Instance.ZalogujInformacje($"Wyznaczono {statusydoObslugi.Count} statusów do przetworzenia");
            int ok = 0;
            int blad = 0;
            foreach (var status in statusydoObslugi)
            {
                Loger.Instance.ZalogujInformacje(
                    $"{guidWykonania} rozpoczęto przetwarzanie statusu {status.Status.Id} {status.Status.Symbol}, liczba powiązanych dokumentów: {status.Zrodla.Count}");
                try
                {
                    zlecenie.PrzetworzPojedynczy(status, out var poprawnie, out var blednie);
                    Loger.Instance.ZalogujInformacje(
                        $"{guidWykonania}: przetworzonych: {poprawnie}, błędów: {blednie}");
                    ok += poprawnie;
                    blad += blednie;
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(guidWykonania, e);
                    blad++;
                }
            }

            Loger.Instance.ZalogujInformacje(
                $"{guidWykonania}: zakończono operację. Przetworzonych: {ok}. Błędów: {blad}");
            // Any error makes CzySukces false, while a run with no statuses succeeds. For example,
            // (1 ok, 2 errors) followed by (4 ok, 0 errors) gives ok 5, blad 2 and CzySukces
            // false.
            return new WynikZadania
            {
                CzySukces = blad == 0,
                Informacja = $"Wyznaczonych statusów: {statusydoObslugi.Count}. Przetworzono: {ok}. Błędów: {blad}"
            };
        }
    }
}
