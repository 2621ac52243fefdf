/*
 * Loads the warehouse documents waiting for synchronisation for the configured source and document
 * kind, keeps those whose state is in DlaStatusu, and pushes each state to Subiekt GT. Wykonaj
 * runs the work on a separate STA thread and waits for it to finish. UruchomZadanie opens the
 * Subiekt GT services and, when UstawFlage is set, a Sfera session. It then calls ZmienStan for
 * each document and records the outcome with ResetujStanSynchronizacji. Counts and any setup error
 * come back to Wykonaj through captured locals and form the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.STATUSY;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.SUBIEKT_GT.WYDANIA;
using StanDokumentu = DorvaTor.ModelSTD.WYDANIA.ENUMS.StanDokumentu;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Przeniesienie statusów ustawionych po stronie PP do Subiekta GT
    /// </summary>
    public class PrzeniesienieStatusuWydaniaDoSubiektaGt : IWykonanieZadania
    {
        /// <summary>
        /// Required by the constructor. The user and carrier stores may be null and are only handed
        /// on to TworzenieKomentarzaService.
        /// </summary>
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly IUzytkownicyPoId _bazaUzytkownikow;
        private readonly IHistoriaNosniki _bazaNosnikow;

        /// <summary>
        /// Created anew on each UruchomZadanie run rather than in the constructor. _sfera stays
        /// null unless UstawFlage is set.
        /// </summary>
        private SubiektGTService _subiekt;
        private SferaGtService _sfera;

        private readonly PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia _ustawienia;

        public PrzeniesienieStatusuWydaniaDoSubiektaGt(UstawienieZadaniaBase ustawienia, IBazaDokumentowMagazynowych bazaWydan, IUzytkownicyPoId bazaUzytkownikow, IHistoriaNosniki bazaNosnikow)
        {
            // A null value and settings of the wrong type both end in ArgumentNullException.
            _ustawienia = ustawienia as PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _bazaUzytkownikow = bazaUzytkownikow;
            _bazaNosnikow = bazaNosnikow;
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje($"{guidWykonania} rozpoczęcie zadania");

            var wydaniaDoSynchronizacji =
                _bazaWydan.PobierzDokumentyMagazynoweDoSynchronizacji(_ustawienia.Ustawienia.IdZrodla,
                    _ustawienia.Ustawienia.RodzajDokumentu);
            // Only documents whose Stan is listed in DlaStatusu are kept. An empty DlaStatusu
            // therefore leaves nothing to process.
            wydaniaDoSynchronizacji = wydaniaDoSynchronizacji
                .Where(x => _ustawienia.Ustawienia.DlaStatusu.Contains(x.Stan)).ToList();

            Loger.Instance.ZalogujInformacje(
                $"Wyznaczono {wydaniaDoSynchronizacji.Count} statusów do przetworzenia");

            var liczbaPrzetworzonych = 0;
            var liczbaBledow = 0;
            var blad = string.Empty;

            // The lambda writes to the local counters and the error text. Reading them after Join
            // is what makes them valid for the result.
            var t = new Thread(() =>
            {
                try
                {
                    UruchomZadanie(
                        wydaniaDoSynchronizacji,
                        guidWykonania,
                        out liczbaPrzetworzonych,
                        out liczbaBledow);
                }
                catch (Exception ex)
                {
                    // The counters are out parameters bound directly to the captured locals, so
                    // counts made before a failure still reach the result.
                    Loger.Instance.ZalogujBlad(guidWykonania, ex);
                    blad = ex.Message;
                    // When there is no inner exception, the text keeps a trailing space.
                    blad = $"{blad} {ex.InnerException?.Message}";
                }
            });
            // The apartment state must be set before Start. The Subiekt GT and Sfera objects are
            // created and used only on this thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            Loger.Instance.ZalogujInformacje($"{guidWykonania}: zakończono operację. Przetworzonych: {liczbaPrzetworzonych}. Błędów: {liczbaBledow}");
            // Failure is reported if any document failed or setup threw. For example, 3 documents
            // with 1 failure give CzySukces false and "Przetworzono: 2. Błędów: 1".
            return new WynikZadania()
            {
                CzySukces = liczbaBledow == 0 && string.IsNullOrEmpty(blad),
                Informacja = $"Wyznaczonych statusów: {wydaniaDoSynchronizacji.Count}. Przetworzono: {liczbaPrzetworzonych}. Błędów: {liczbaBledow}"
            };
        }

        private void UruchomZadanie(List<DaneDokumentu> wydaniaDoSynchronizacji, string guidWykonania,
            out int liczbaPrzetworzonych, out int liczbaBledow)
        {
            liczbaPrzetworzonych = 0;
            liczbaBledow = 0;

            // The configuration is read again on every run, on the worker thread.
            var kondfiguracjaBazySubiektGt = KonfiguracjaBazySubiektGT.Odczytaj();
            var bazaSybiektGt = new BazaSybiektGT(kondfiguracjaBazySubiektGt);

            _subiekt = new SubiektGTService(kondfiguracjaBazySubiektGt);

            if (_ustawienia.Ustawienia.UstawFlage)
            {
                var konfigGt = UstawieniaSubiektGT.Odczytaj();
                // A missing Sfera section or a blank user aborts the whole run before any document
                // is touched. The exception is caught in Wykonaj.
                if (konfigGt.Sfera == null || string.IsNullOrWhiteSpace(konfigGt.Sfera.Uzytkownik))
                {
                    throw new Exception("Brak danych uzytkownika w ustawieniach Sfery.");
                }
                _sfera = new SferaGtService(bazaSybiektGt, konfigGt.Sfera.Uzytkownik,
                    konfigGt.Sfera.Haslo2, true);
            }

            var uslugaKomentarzaWydania = new TworzenieKomentarzaService(_bazaWydan, _bazaUzytkownikow, _bazaNosnikow);

            // _subiekt fills two of the constructor's parameters, and _sfera is null when
            // UstawFlage is off.
            var serwis = new PrzenoszenieStatusuWydaniaSubiektGtService(_ustawienia.Ustawienia, _subiekt, _sfera,
                _subiekt, uslugaKomentarzaWydania);

            foreach (var statusDoDokumentu in wydaniaDoSynchronizacji)
            {
                Loger.Instance.ZalogujInformacje(
                    $"{guidWykonania} rozpoczęto przetwarzanie statusu {statusDoDokumentu.Id} {statusDoDokumentu.NumerDokumentuZrodla}: {statusDoDokumentu.Stan}");

                try
                {
                    // A non-numeric IdDokumentuZrodla throws here. That is counted as a failure
                    // for this document only.
                    long id = Convert.ToInt64(statusDoDokumentu.IdDokumentuZrodla);
                    
                    serwis.ZmienStan(id, statusDoDokumentu.Stan, statusDoDokumentu);

                    // On success, synchronisation is recorded with true and an empty message. The
                    // catch below records false and the exception text instead.
                    _bazaWydan.ResetujStanSynchronizacji(statusDoDokumentu.Id, statusDoDokumentu.Stan, 0, true,
                        string.Empty);

                    liczbaPrzetworzonych++;
                    Loger.Instance.ZalogujInformacje($"{guidWykonania}: przetworzono stan dokumentu: {statusDoDokumentu.NumerDokumentuZrodla}");
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(guidWykonania, ex);
                    liczbaBledow++;

                    _bazaWydan.ResetujStanSynchronizacji(statusDoDokumentu.Id, statusDoDokumentu.Stan, 0, false, ex.Message);
                }
            }
            // The Sfera session is released once the loop completes.
            _sfera?.Dispose();
        }
    }
}
