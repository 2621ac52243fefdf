/*
 * Moves status changes into Subiekt GT documents. The constructor reads the Subiekt GT database
 * configuration, creates one SubiektGTService and passes that instance three times to
 * PrzenoszenieStatusuDoDokumentuSubiektGt along with the task's transfer settings. Wykonaj builds
 * a PrzetwarzanieStatusowService with mechanism SubiektGtPrzeniesienieStatusu and
 * Zrodlo.SubiektGT. It fetches the pending statuses from the processor's start point, processes
 * them one by one and sums successes and errors.
 */
using System;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class PrzeniesienieStatusowDoSubiektaGt : IWykonanieZadania
    {
        private readonly IHistoriaStatusyDoObsluzenia _historia;
        private readonly IPrzetwarzarkaStatusow _przetwarzarka;
        private readonly SubiektGTService _subiekt;
        private readonly PrzeniesienieStatusowDoSubiektaGtUstawienia _ustawienia;

        public PrzeniesienieStatusowDoSubiektaGt(IHistoriaStatusyDoObsluzenia historia,
            UstawienieZadaniaBase ustawienia)
        {
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            if (ustawienia is PrzeniesienieStatusowDoSubiektaGtUstawienia == false)
            {
                throw new ArgumentException($"Nieprawidłowy typ obiektu ustawień: {ustawienia.GetType()}");
            }


            // The nested Ustawienia of this settings object configure the processor below.
            _ustawienia = ustawienia as PrzeniesienieStatusowDoSubiektaGtUstawienia;
            // The configuration is read once, at construction. This one service instance fills all
            // three processor dependencies and also supplies the database handle used in Wykonaj.
            _subiekt = new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj());
            _przetwarzarka = new PrzenoszenieStatusuDoDokumentuSubiektGt(
                _ustawienia.Ustawienia,
                _subiekt,
                _subiekt,
                _subiekt);
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje(guidWykonania + " rozpoczęcie zadania");
            var zlecenie = new PrzetwarzanieStatusowService(_historia, _przetwarzarka,
                MechanizmObslugiStatusu.SubiektGtPrzeniesienieStatusu, _subiekt.GetBazaDanych(), Zrodlo.SubiektGT);

            // The start point and the status list are fetched outside the try. Exceptions here are
            // not counted as errors and leave Wykonaj.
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
            // CzySukces is true only when blad is 0, including when no statuses were found. For
            // example, results (3 ok, 0 errors) and one throw give ok 3, blad 1 and CzySukces
            // false.
            return new WynikZadania
            {
                CzySukces = blad == 0,
                Informacja = $"Wyznaczonych statusów: {statusydoObslugi.Count}. Przetworzono: {ok}. Błędów: {blad}"
            };
        }
    }
}
