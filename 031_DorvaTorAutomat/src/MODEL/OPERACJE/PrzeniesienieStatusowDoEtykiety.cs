/*
 * Moves status changes into the Etykietator label system. The constructor loads the Etykietator
 * connection configuration from the current settings profile, builds a source from it, and wraps
 * both with the task's transfer settings in a PrzenoszenieStatusu processor. Wykonaj asks the
 * processor from when to fetch changes and gets the pending statuses through
 * PrzetwarzanieStatusowService. It then processes them one at a time and sums successes and errors
 * into the result.
 */
using System;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.STATUSY;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class PrzeniesienieStatusowDoEtykiety : IWykonanieZadania
    {
        private readonly IHistoriaStatusyDoObsluzenia _historia;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IPrzetwarzarkaStatusow _przetwarzarka;
        private readonly PrzeniesienieStatusowDoEtykietyUstawienia _ustawienia;
        /// <summary>
        /// Kept as a field because Wykonaj also needs its database handle, not only the processor.
        /// </summary>
        private readonly KonfiguracjaZrodla _konfiguracjaZrodla;

        public PrzeniesienieStatusowDoEtykiety(IHistoriaStatusyDoObsluzenia historia,
            UstawienieZadaniaBase ustawienia, IBazaUstawien bazaUstawien)
        {
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            if (ustawienia is PrzeniesienieStatusowDoEtykietyUstawienia == false)
            {
                throw new ArgumentException($"Nieprawidłowy typ obiektu ustawień: {ustawienia.GetType()}");
            }

            _ustawienia = ustawienia as PrzeniesienieStatusowDoEtykietyUstawienia;

            // The configuration is read once here, so this instance keeps the profile's connection
            // settings as they were at construction. It must be read before the source and
            // processor below are built from it.
            _konfiguracjaZrodla =
                _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KonfiguracjaZrodla>(
                    RodzajUstawienia.EtykietatorPolaczenie);
            IZrodloEtykietatora zrodlo = IZrodloEtykietatoraFactory.GetZrodlo(_konfiguracjaZrodla);
            _przetwarzarka =
                new PrzenoszenieStatusu(_ustawienia.Ustawienia, _konfiguracjaZrodla, zrodlo);
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje(guidWykonania + " rozpoczęcie zadania");
            // A new service is built on each run from the history, the processor, mechanism
            // EtykietaPrzeniesienieStatusu, the configured database and Zrodlo.Etykietator.
            var zlecenie = new PrzetwarzanieStatusowService(_historia, _przetwarzarka,
                MechanizmObslugiStatusu.EtykietaPrzeniesienieStatusu, _konfiguracjaZrodla.GetBazaDanych(),
                Zrodlo.Etykietator);

            // Fetching the start point and the statuses happens outside the try. Failures here are
            // not counted as errors and propagate out of Wykonaj.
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
            // Success requires zero errors, and an empty status list also yields success. For
            // example, statuses returning (2 ok, 0 errors), then a throw, then (1 ok, 1 error)
            // give ok 3, blad 2 and CzySukces false.
            return new WynikZadania
            {
                CzySukces = blad == 0,
                Informacja = $"Wyznaczonych statusów: {statusydoObslugi.Count}. Przetworzono: {ok}. Błędów: {blad}"
            };
        }
    }
}
