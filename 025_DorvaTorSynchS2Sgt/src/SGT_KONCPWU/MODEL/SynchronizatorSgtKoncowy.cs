/*
 * Reads the Sello transactions that still need final-document synchronization, then runs every
 * configured action on one transaction and logs the outcome. PobierzTransakcjeDoSynchronizacji
 * builds a Sello search from the highest final-document id already in history plus the import
 * settings. Synchronizuj is then called for each returned transaction. It runs SynchronizujAkcje
 * once per action definition in list order and rates the overall result by how many actions
 * succeeded. It saves the transaction record first and then its action records under the id that
 * save returned. The only shared state is the settings object given to the constructor, read on
 * every call.
 */
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SELLO;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCPWU.MODEL
{
    public class SynchronizatorSgtKoncowy
    {
        /// <summary>
        /// Source of the action definitions, the per-action settings (through Get) and the import
        /// parameters used by every method here.
        /// </summary>
        readonly UstawieniaSynchronizacjiSgtKoncowy _ustawienia;
        
        public SynchronizatorSgtKoncowy(UstawieniaSynchronizacjiSgtKoncowy ustawienia)
        {
            _ustawienia = ustawienia;
        }
        public List<TransakcjaSello> PobierzTransakcjeDoSynchronizacji(IHistoriaPobierzMaxIdKoncowego historia, ISelloPobierzTransakcje sello)
        {
            // The highest final-document id already recorded in history is passed to Sello as
            // ZDokumentemKoncowymWiekszymOd, so the search is anchored to what history already
            // holds.
            long maxOid = historia.PobierzMaxIdKoncowego();
            ParametryWyszukiwaniaTransakcji parametry = new ParametryWyszukiwaniaTransakcji
            {
                ZDokumentemKoncowymWiekszymOd = maxOid,
                ZDokumentemWstepnym = _ustawienia.ParametryImportu.TylkoZDokumentemWstepnym,
                ZDokumentemKoncowym = _ustawienia.ParametryImportu.TylkoZDokumentemKoncowym
            };
            // The start date is midnight today minus LiczbaDniWstecz days: 7 gives today's date
            // minus 7 days at 00:00, 0 gives today at 00:00, and a negative value moves the date
            // into the future.
            DateTime dataOd = DateTime.Today.AddDays(-1*_ustawienia.ParametryImportu.LiczbaDniWstecz);
            return sello.PobierzTransakcje(parametry, dataOd);
        }
        public void Synchronizuj(TransakcjaSello transakcja, DokumentNaPodstawieSello dokument,
            ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola,
            IHistoriaZapiszTransakcje zapisTransakcji, IHistoriaZapiszAkcje zapisAkcji,
            ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {
            //wykonaj akcję na pojedyńczym dokumencie sello + transakcji subiektGt
            List<AkcjaSynchronizacjiZapis> akcje = new List<AkcjaSynchronizacjiZapis>();
            List<DefinicjaAkcjiSynchronizacji> definicjeAkcji = _ustawienia.DefinicjeAkcji;
            // Each definition yields exactly one record, even when its settings are missing or its
            // action throws, so when the loop finishes akcje holds as many entries as
            // definicjeAkcji.
            foreach (DefinicjaAkcjiSynchronizacji definicja in definicjeAkcji)
            {
                AkcjaSynchronizacjiZapis akcja = SynchronizujAkcje(transakcja, dokument, definicja, zapisDoUwag, zapisDoPola, zmianaKategorii, zapisPlatnosci);
                akcje.Add(akcja);
            }
                

            //zapisz synchronizację w dzienniku synchronizacji
            SynchronizowanaTransakcjaZapis transakcjaZapis = new SynchronizowanaTransakcjaZapis
            {
                Typ = TypSynchronizacji.SubiektGtDokumentKoncowy,
                IdTransakcji = transakcja.Id,
                Nazwa = transakcja.Nazwa,
                AkcjiDoWykonania = definicjeAkcji.Count,
                DataImportu = transakcja.DataImportu,
                DataZapisu = DateTime.Now,
                IdZamowienia = transakcja.IdDokumentukWstepnego,
                NumerZamowienia = transakcja.NumerDokumentuWstepnego,

                IdDokumentuKoncowego = transakcja.idDokumentuKoncowego,
                NumerDokumentuKoncowego = transakcja.NumerDokumentuKoncowego,
            };

            // All actions succeeded gives Wykonana, none gives Blad, anything else gives
            // WykonanaCzesciowo; for example, 3 definitions with 2 successes is partial. With no
            // definitions 0 equals 0, so the record is Wykonana.
            if(definicjeAkcji.Count == akcje.Count(x=>x.Stan.CzySukces))
            {
                transakcjaZapis.Stan = StanSynchronizacji.Wykonana;
            }
            else if( akcje.Count(x => x.Stan.CzySukces) == 0)
            {
                transakcjaZapis.Stan = StanSynchronizacji.Blad;
            }
            else
            {
                transakcjaZapis.Stan = StanSynchronizacji.WykonanaCzesciowo;
            }

            // The transaction is saved first because its returned id links the action records to
            // it; the action list is saved even when every action failed.
            int idZapisuTransakcji = zapisTransakcji.ZapiszTransakcje(transakcjaZapis);
            zapisAkcji.ZapiszAkcje(idZapisuTransakcji, akcje);
        }
        public AkcjaSynchronizacjiZapis SynchronizujAkcje(TransakcjaSello transakcja, DokumentNaPodstawieSello dokument,
            DefinicjaAkcjiSynchronizacji akcja,
            ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola,
            ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {
            // The record is built before any check so that missing settings or an exception still
            // produce a record carrying the definition's type, name and Guid; DataWykonania is the
            // start time.
            AkcjaSynchronizacjiZapis zapis = new AkcjaSynchronizacjiZapis
            {
                Typ = akcja.Typ,
                Nazwa = akcja.Nazwa,
                Guid = akcja.Guid,
                DataWykonania = DateTime.Now
            };

            IUstawienieSynchronizacji ustawienie = _ustawienia.Get(akcja);
            // Without settings for this definition the action is not created and a failed state
            // naming its type and Guid is returned.
            if (ustawienie == null)
            {
                zapis.Stan = new StanOperacji(false, $"Brak ustawień dla akcji: {akcja.Typ} - {akcja.Guid}"); 
                return zapis;
            }

            // The factory binds the settings and the SubiektGt and Sfera writers into the action,
            // so Wykonaj needs only the transaction and the document.
            IAkcjaSynchronizacjiSgtKoncowy akcjaSynchronizacji = IAkcjaSynchronizacjiSgtKoncowyFactory.Get(akcja, ustawienie, zapisDoUwag, zapisDoPola, zmianaKategorii, zapisPlatnosci);

            try
            {
                //wykonaj akcję, wszystkie zależności są przekazane przy tworzeniu ( konstruktor)
                StanOperacji stan = akcjaSynchronizacji.Wykonaj(transakcja, dokument);
                zapis.Stan = stan;
                return zapis;
            }
            catch (Exception e)
            {
                // The exception is logged and turned into a failed state, so one failing action
                // does not stop the remaining definitions in Synchronizuj.
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);
                zapis.Stan = new StanOperacji(false, "Błąd przy wykonywaniu zadania: " + e.Message);
                return zapis;
            }
        }
    }
}
