/*
 * Performs the same per-transaction synchronization as SynchronizatorSgtKoncowy, but picks
 * transactions starting from SubiektGt final documents rather than from a Sello date window.
 * PobierzTransakcjeDoSynchronizacji reads final documents with their source documents from
 * SubiektGt, using the highest final id in history. It keeps the ZK source ids and asks Sello for
 * transactions with those preliminary documents. It then copies the matching final document's id
 * and number onto each transaction. Synchronizuj runs every action definition through
 * SynchronizujAkcje, rates the result and saves the transaction record followed by its action
 * records. The settings from the constructor are the only shared state.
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
    public class SynchronizatorSgtKoncowyPozaSello
    {
        readonly UstawieniaSynchronizacjiSgtKoncowy _ustawienia;

        public SynchronizatorSgtKoncowyPozaSello(UstawieniaSynchronizacjiSgtKoncowy ustawienia)
        {
            _ustawienia = ustawienia;
        }
        public List<TransakcjaSello> PobierzTransakcjeDoSynchronizacji(IHistoriaPobierzMaxIdKoncowego historia, ISelloPobierzTransakcje sello, ISubiektGtPobierzDaneDokumentuKoncowego subiekt)
        {
            //dane subiektGt dokumentów koncowych
            long maxOid = historia.PobierzMaxIdKoncowego();
            
            // Final documents paired with their source documents; the history maximum is passed
            // together with DateTime.MinValue as the date argument.
            List<KoncowyZeZrodlowymSubiektGt> paragonySubiektGt = subiekt.PobierzDaneDokumentowKoncowych(DateTime.MinValue, maxOid, string.Empty, 0L);

            // When SubiektGt returns no final documents, Sello is not queried at all and an empty
            // list comes back.
            if (paragonySubiektGt.Count == 0) return new List<TransakcjaSello>();

            // Only positive source ids of type ZK are kept; for example, sources (ZK, 15), (ZK, 0)
            // and an id 22 of another type give [15]. Repeated ids stay in the list.
            List<long> idZdokumentamiWstepnymi = paragonySubiektGt.Where(x => x.IdZrodlowy > 0 && x.TypZrodlowy == SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT.ZK).Select(x => x.IdZrodlowy).ToList();

            // Neither ZDokumentemKoncowym nor a final-id bound is set here, so selection depends
            // on the id list and the preliminary-document flag.
            ParametryWyszukiwaniaTransakcji parametry = new ParametryWyszukiwaniaTransakcji
            {
                ZDokumentemWstepnym = _ustawienia.ParametryImportu.TylkoZDokumentemWstepnym,
                ZDokumentamiWstepnymiOId = idZdokumentamiWstepnymi
            };
            // DateTime.MinValue is the start date, so LiczbaDniWstecz has no effect on this path.
            DateTime dataOd = DateTime.MinValue;
            List<TransakcjaSello> transakcje = sello.PobierzTransakcje(parametry, dataOd);

            foreach (TransakcjaSello tr in transakcje)
            {
                // The transaction is paired with the first final document whose source id equals
                // its preliminary document id; when several final documents share one source, the
                // one earlier in the SubiektGt list wins.
                KoncowyZeZrodlowymSubiektGt dkm = paragonySubiektGt.FirstOrDefault(x => x.IdZrodlowy == tr.IdDokumentukWstepnego);

                // This writes into the returned transaction objects so that Synchronizuj later
                // logs this final document id and number.
                tr.idDokumentuKoncowego = dkm.IdKoncowy;
                tr.NumerDokumentuKoncowego = dkm.NumerKoncowy;
            }
            return transakcje;
        }
        public void Synchronizuj(TransakcjaSello transakcja, DokumentNaPodstawieSello dokument, 
            ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola,
            IHistoriaZapiszTransakcje zapisTransakcji, IHistoriaZapiszAkcje zapisAkcji,
            ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {
            //wykonaj akcję na pojedyńczym dokumencie sello + transakcji subiektGt
            List<AkcjaSynchronizacjiZapis> akcje = new List<AkcjaSynchronizacjiZapis>();
            List<DefinicjaAkcjiSynchronizacji> definicjeAkcji = _ustawienia.DefinicjeAkcji;
            foreach (DefinicjaAkcjiSynchronizacji definicja in definicjeAkcji)
            {
                // One record per definition, in the order of DefinicjeAkcji.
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

            // All actions succeeded gives Wykonana, none gives Blad, otherwise WykonanaCzesciowo;
            // for example, 4 definitions with 1 success is partial, and an empty definition list
            // counts as Wykonana because 0 equals 0.
            if (definicjeAkcji.Count == akcje.Count(x => x.Stan.CzySukces))
            {
                transakcjaZapis.Stan = StanSynchronizacji.Wykonana;
            }
            else if (akcje.Count(x => x.Stan.CzySukces) == 0)
            {
                transakcjaZapis.Stan = StanSynchronizacji.Blad;
            }
            else
            {
                transakcjaZapis.Stan = StanSynchronizacji.WykonanaCzesciowo;
            }

            // The id returned by the transaction save ties the action records to it, so these two
            // calls must stay in this order.
            int idZapisuTransakcji = zapisTransakcji.ZapiszTransakcje(transakcjaZapis);
            zapisAkcji.ZapiszAkcje(idZapisuTransakcji, akcje);
        }
        public AkcjaSynchronizacjiZapis SynchronizujAkcje(TransakcjaSello transakcja, DokumentNaPodstawieSello dokument,
            DefinicjaAkcjiSynchronizacji akcja,
            ISubiektGtZapisWUwagach zapisDoUwag, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola,
            ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {
            // This is created first so every return path carries the definition's type, name, Guid
            // and start time.
            AkcjaSynchronizacjiZapis zapis = new AkcjaSynchronizacjiZapis
            {
                Typ = akcja.Typ,
                Nazwa = akcja.Nazwa,
                Guid = akcja.Guid,
                DataWykonania = DateTime.Now
            };

            IUstawienieSynchronizacji ustawienie = _ustawienia.Get(akcja);
            // Missing settings fail only this action; the caller carries on with the next
            // definition.
            if (ustawienie == null)
            {
                zapis.Stan = new StanOperacji(false, $"Brak ustawień dla akcji: {akcja.Typ} - {akcja.Guid}");
                return zapis;
            }

            // Dependencies are bound into the action here, so Wykonaj receives just the
            // transaction and the document.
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
                // The exception is logged and converted to a failed state, so the loop in
                // Synchronizuj continues with the next definition.
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);
                zapis.Stan = new StanOperacji(false, "Błąd przy wykonywaniu zadania: " + e.Message);
                return zapis;
            }
        }
    }
}
