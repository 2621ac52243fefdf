/*
 * Pushes the states of warehouse documents waiting for synchronisation to Subiekt nexo. The
 * connection and Sfera services are built once, in the constructor, from
 * KonfiguracjaPolaczeniaDoSubiektNexo. Wykonaj keeps documents whose state matches a DlaStanu in
 * the configured Statusy and passes each one to StatusWydaniaDoSubiektaNexoService.ZmienStan on
 * the calling thread. It then writes each outcome back with ResetujStanSynchronizacji. The Sfera
 * session is ended in a finally block however the run ends, including the early return.
 */
using System;
using System.Linq;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.SUBIEKT_NEXO;
using DorvaTor.SUBIEKT_NEXO.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    public class PrzeniesienieStatusuWydaniaDoSubiektaNexo : IWykonanieZadania
    {
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly IUzytkownicyPoId _bazaUzytkownikow;
        private readonly IHistoriaNosniki _bazaNosnikow;
        private readonly SubiektNexoService _subiekt;
        private readonly SferaNexoService _sfera;

        private readonly PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia _ustawienia;

        /// <summary>
        /// Tworzy obiekt klasy <see cref="PrzeniesienieStatusuWydaniaDoSubiektaNexo"/> dla typu NIE subiekta tylko do nexo
        /// </summary>
        /// <param name="ustawienia">Ustawienia zadania</param>
        /// <param name="bazaWydan">Obsługa dokumentów wydań</param>
        /// <param name="bazaUzytkownikow">Obsługa użytkowników</param>
        /// <param name="bazaNosnikow">Obsługa nośników</param>
        public PrzeniesienieStatusuWydaniaDoSubiektaNexo(UstawienieZadaniaBase ustawienia, IBazaDokumentowMagazynowych bazaWydan, IUzytkownicyPoId bazaUzytkownikow, IHistoriaNosniki bazaNosnikow)
        {
            // A null value and settings of the wrong type both throw, and the exception names the
            // settings type rather than the parameter.
            _ustawienia = ustawienia as PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia
                ?? throw new ArgumentNullException(nameof(PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia));
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _bazaUzytkownikow = bazaUzytkownikow;
            _bazaNosnikow = bazaNosnikow;

            // Reading the configuration here means a configuration failure shows up when the task
            // is created, not when Wykonaj runs.
            var kondfiguracjaBazySubiektGt = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();

            _subiekt = new SubiektNexoService(kondfiguracjaBazySubiektGt);
            // This Sfera session lives with the object and is ended by Wykonaj's finally block.
            _sfera = new SferaNexoService(kondfiguracjaBazySubiektGt, kondfiguracjaBazySubiektGt.UzytkownikSfery, true);
        }

        public WynikZadania Wykonaj(string guidWykonania)
        {
            Loger.Instance.ZalogujInformacje($"{guidWykonania} rozpoczęcie zadania");
            var liczbaPrzetworzonych = 0;
            var liczbaBledow = 0;

            try
            {
            // A blank source id returns an error result without querying the store.
            if (string.IsNullOrWhiteSpace(_ustawienia.Ustawienia.IdZrodla))
            {
                return WynikZadania.Blad("Brak podanego id źródła w ustawieniach zadania ");
            }
            
            var wydaniaDoSynchronizacji =
                _bazaWydan.PobierzDokumentyMagazynoweDoSynchronizacji(_ustawienia.Ustawienia.IdZrodla, _ustawienia.Ustawienia.RodzajDokumentu);
            // Distinct collapses several Statusy entries that share a DlaStanu. For example, two
            // rules for the same state give one entry.
            var dlaStatusow = _ustawienia.Ustawienia.Statusy.Select(x => x.DlaStanu).Distinct().ToList();
            
            wydaniaDoSynchronizacji = wydaniaDoSynchronizacji
                .Where(x => dlaStatusow.Contains(x.Stan)).ToList();
            
            Loger.Instance.ZalogujInformacje(
                $"Wyznaczono {wydaniaDoSynchronizacji.Count} statusów do przetworzenia");                     
            
            var uslugaKomentarzaWydania = new TworzenieKomentarzaService(_bazaWydan, _bazaUzytkownikow, _bazaNosnikow);
            
            var serwis = new StatusWydaniaDoSubiektaNexoService(_ustawienia.Ustawienia.Statusy, _sfera, _subiekt, _subiekt, uslugaKomentarzaWydania, _bazaWydan, _bazaNosnikow);
            foreach (var statusDoDokumentu in wydaniaDoSynchronizacji)
            {
                Loger.Instance.ZalogujInformacje(
                    $"{guidWykonania} rozpoczęto przetwarzanie statusu {statusDoDokumentu.Id} {statusDoDokumentu.NumerDokumentuZrodla}: {statusDoDokumentu.Stan}");
                try
                {
                    // A non-numeric id, or one outside the int range, throws here and is counted
                    // as a failure for this document only.
                    int id = Convert.ToInt32(statusDoDokumentu.IdDokumentuZrodla);
                    
                    serwis.ZmienStan(id, statusDoDokumentu.Stan, statusDoDokumentu);

                    // On success, synchronisation is recorded with true and an empty message. The
                    // catch below records false and the exception text.
                    _bazaWydan.ResetujStanSynchronizacji(statusDoDokumentu.Id, statusDoDokumentu.Stan, 0, true, string.Empty);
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
            
            Loger.Instance.ZalogujInformacje($"{guidWykonania}: zakończono operację. Przetworzonych: {liczbaPrzetworzonych}. Błędów: {liczbaBledow}");
            // Success depends only on per-document errors. Exceptions raised outside the loop are
            // not caught here and propagate once finally has run.
            return new WynikZadania()
            {
                CzySukces = liczbaBledow == 0,
                Informacja = $"Wyznaczonych statusów: {wydaniaDoSynchronizacji.Count}. Przetworzono: {liczbaPrzetworzonych}. Błędów: {liczbaBledow}"
            };
            }
            finally
            {
                // Sfera is closed when the run ends, however it ends.
                if(_sfera != null)
                    _sfera.Zakoncz();
            }
        }
    }
}
