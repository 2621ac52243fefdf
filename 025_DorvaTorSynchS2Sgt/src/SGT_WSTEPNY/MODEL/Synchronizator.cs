/*
 * Runs the configured synchronisation actions for one Sello transaction and records the outcome in
 * history. PobierzTransakcjeDoSynchronizacji builds the query from the import settings, the
 * highest recorded order id and a start date. Synchronizuj passes each definition through
 * SynchronizujAkcje, derives an overall state from the success count, and saves the transaction
 * before its actions. ZapiszTransakcjePominieta records a skipped transaction without actions.
 * SynchronizujAkcje turns exceptions from an action's Wykonaj into a failed state, so the
 * remaining actions still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.SFERA;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    public class Synchronizator
    {
        private readonly UstawieniaSynchronizacji _ustawienia;

        public Synchronizator(UstawieniaSynchronizacji ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public List<DorvaTor.SELLO.MODEL.TransakcjaSello> PobierzTransakcjeDoSynchronizacji(
            IHistoriaPobierzMaxIdZamowienia historia, DorvaTor.SELLO.ISelloPobierzTransakcje sello)
        {
            var maxId = historia.PobierzMaxIdZamowienia();
            var parametry = new DorvaTor.SELLO.MODEL.ParametryWyszukiwaniaTransakcji();
            parametry.ZDokumentemWstepnym = _ustawienia.ParametryImportu.TylkoZDokumentemWstepnym;
            parametry.ZDokumentemKoncowym = _ustawienia.ParametryImportu.TylkoZDokumentemKoncowym;
            parametry.ZZamowieniemWiekszymOd = maxId;
            // The start of the date window is midnight today minus LiczbaDniWstecz days. A value
            // of 3 gives midnight three days back, and 0 gives the start of today.
            var dataOd = DateTime.Today.AddDays(-1 * _ustawienia.ParametryImportu.LiczbaDniWstecz);
            return sello.PobierzTransakcje(parametry, dataOd);
        }

        public void Synchronizuj(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja, ISubiektGtZapisWUwagach zapisDoUwag,
            ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola, IHistoriaZapiszTransakcje zapisTransakcji,
            IHistoriaZapiszAkcje zapisAkcji, ISubiektGtAktualizacjaKategorii zmianaKategorii,
            ISferaAktualizacjaFormyPlatnosci zapisPlatnosci, ISubiektGtPobierzDaneDokumentu pobieranieDanychDokumentu,
            DorvaTor.SUBIEKT_GT.ISubiektGtPobieraniePozycji pobieraniePozycji,
            ISubiektGtPobieranieSkladnikow pobieranieSkladnikow, ISubiektGtPobieranieStanow pobieranieStanow,
            ISferaGtMontazKompletow montazKompletow, DorvaTor.SUBIEKT_GT.ISubiektGtZapisDoPodtytulu zapisDoPodtytulu,
            ISubiektGtAktualizacjaTerminuRealizacji aktualizacjaTerminuRealizacji, ISferaGtWydrukDokumentu wydrukDokumentu
        )
        {
            var akcje = new List<AkcjaSynchronizacjiZapis>();
            var akcjeDoWykonania = _ustawienia.DefinicjeAkcji;

            // Actions run in the order of DefinicjeAkcji. Each one gets the list akcje of results
            // so far, so the third action sees the first two records.
            foreach (var akcja in akcjeDoWykonania)
            {
                var wykonana = SynchronizujAkcje(transakcja, akcja, zapisDoUwag, zapisDoPola, zmianaKategorii,
                    zapisPlatnosci, aktualizacjaTerminuRealizacji, pobieranieDanychDokumentu, pobieraniePozycji,
                    pobieranieSkladnikow, pobieranieStanow, montazKompletow, zapisDoPodtytulu, wydrukDokumentu, akcje);
                akcje.Add(wykonana);
            }

            var zapis = GetDaneTransakcji(transakcja, akcjeDoWykonania);

           

            // With 4 actions defined, 4 successes give Wykonana, 0 give Blad and 2 give
            // WykonanaCzesciowo. With no actions defined, 0 equals 0 and the state is Wykonana.
            if (akcjeDoWykonania.Count ==  akcje.Where(x => x.Stan.CzySukces).Count())
            {
                zapis.Stan = StanSynchronizacji.Wykonana;
            }
            else if(akcje.Where(x=>x.Stan.CzySukces).Count() == 0)
            {
                zapis.Stan = StanSynchronizacji.Blad;
            }
            else
            {
                zapis.Stan = StanSynchronizacji.WykonanaCzesciowo;
            }

            // The transaction is saved first because the id it returns keys the saved action
            // records.
            var idZapisanego = zapisTransakcji.ZapiszTransakcje(zapis);
            zapisAkcji.ZapiszAkcje(idZapisanego, akcje);
        }

        private SynchronizowanaTransakcjaZapis GetDaneTransakcji(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja, List<DefinicjaAkcjiSynchronizacji> akcjeDoWykonania)
        {
            // A null action list counts as zero actions. IdZamowienia takes the preliminary
            // document id, and DataZapisu is the local time of saving.
            return new SynchronizowanaTransakcjaZapis()
            {
                Typ = TypSynchronizacji.SubiektGtDokumentWstepny,
                IdTransakcji = transakcja.Id,
                Nazwa = transakcja.Nazwa,
                AkcjiDoWykonania = akcjeDoWykonania?.Count ?? 0,
                DataImportu =  transakcja.DataImportu,
                DataZapisu = DateTime.Now,
                IdZamowienia = transakcja.IdDokumentukWstepnego, 
                NumerZamowienia = transakcja.NumerDokumentuWstepnego,
                IdDokumentuKoncowego = transakcja.idDokumentuKoncowego,
                NumerDokumentuKoncowego = transakcja.NumerDokumentuKoncowego
            };
        }

        public int ZapiszTransakcjePominieta(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja, IHistoriaZapiszTransakcje zapisTransakcji)
        {
            // The skip is recorded with zero actions and state Pominieta, and no action records
            // are written.
            var zapis = GetDaneTransakcji(transakcja, null);
            zapis.Stan = StanSynchronizacji.Pominieta;
            return zapisTransakcji.ZapiszTransakcje(zapis);
        }

        public AkcjaSynchronizacjiZapis SynchronizujAkcje(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja,
            DefinicjaAkcjiSynchronizacji akcja,
            ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola,
            ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci,
            ISubiektGtAktualizacjaTerminuRealizacji aktualizacjaTerminuRealizacji, ISubiektGtPobierzDaneDokumentu pobieranieDanychDokumentu,
            DorvaTor.SUBIEKT_GT.ISubiektGtPobieraniePozycji pobieraniePozycji,
            ISubiektGtPobieranieSkladnikow pobieranieSkladnikow, ISubiektGtPobieranieStanow pobieranieStanow,
            ISferaGtMontazKompletow montaz, DorvaTor.SUBIEKT_GT.ISubiektGtZapisDoPodtytulu zapisWPodtytule,
            ISferaGtWydrukDokumentu wydrukDokumentu, List<AkcjaSynchronizacjiZapis> wykonaneAkcje)
        {
            // The record carries the definition's type, name and guid and the start time, so even
            // a failed settings lookup yields a dated entry.
            var zapis = new AkcjaSynchronizacjiZapis();
            zapis.Typ = akcja.Typ;
            zapis.Nazwa = akcja.Nazwa;
            zapis.Guid = akcja.Guid;
            zapis.DataWykonania = DateTime.Now;

            // Missing settings for this definition give a failed state, and the action is not run.
            var ustawienia = _ustawienia.Get(akcja);
            if (ustawienia == null)
            {
                zapis.Stan = new StanOperacji(false, $"Brak ustawień dla akcji: {akcja.Typ} - {akcja.Guid}");
                return zapis;
            }

            var akcjaDoWykonania = DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE.IAkcjaSynchronizacjiFactory.Get(akcja, ustawienia,
                zapisDoUwag, zapisDoPola, zmianaKategorii, zapisPlatnosci, aktualizacjaTerminuRealizacji, pobieranieDanychDokumentu, pobieraniePozycji,
                pobieranieSkladnikow, pobieranieStanow, montaz, wykonaneAkcje, zapisWPodtytule, wydrukDokumentu);

            // Only Wykonaj is guarded. An exception from the settings lookup or the factory
            // reaches the caller and, in the loop, ends the worker.
            try
            {
                var stan = akcjaDoWykonania.Wykonaj(transakcja);
                zapis.Stan = stan;
                return zapis;
            }
            catch (Exception ex)
            {
                // The error is logged and its message is kept in the failed state.
                Loger.Instance.ZalogujBlad(ex);
                zapis.Stan = new StanOperacji(false, "Błąd przy wykonywaniu zadania: " + ex.Message);
                return zapis;
            }
        }
    }
}
