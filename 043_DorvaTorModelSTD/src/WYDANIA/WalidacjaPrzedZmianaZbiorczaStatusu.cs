/*
 * Validates a bulk state change of documents to nowyStan and returns normally only if every rule
 * passes. Unlike the operator hand-out check, it forbids WydaneNaOperatora as a target and ignores
 * idPrzypisanego. Its final rule asks StanDokumentuHelpers.GetMozliweStany for the transitions
 * allowed from the shared current state for the shared kind.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA
{
    public class WalidacjaPrzedZmianaZbiorczaStatusu
    {
        public WalidacjaPrzedZmianaZbiorczaStatusu()
        {

        }

        public void Waliduj(List<long> idDokumentow, List<DaneDokumentu> aktualneDokumenty, int idPrzypisanego, StanDokumentu nowyStan)
        {
            if (idDokumentow == null)
            {
                throw new ArgumentNullException(nameof(idDokumentow));
            }
            // Handing documents to an operator is excluded from bulk changes, and the message
            // names that state through GetOpisAlboWartosc.
            if (nowyStan == StanDokumentu.WydaneNaOperatora)
            {
                throw new Exception("Nie można zmieniać zbiorczo statusów na status " + StanDokumentu.WydaneNaOperatora.GetOpisAlboWartosc());
            }

            // Runs before the empty check, so two empty lists pass here and are then rejected by
            // the ArgumentException below.
            if (aktualneDokumenty.Count != idDokumentow.Count)
            {
                throw new Exception($"Liczba aktualnie istniejacych dokumentów ({aktualneDokumenty.Count}) jest różna od liczby dokumentów zgłoszonych do zmiany: ({idDokumentow.Count})");
            }


            //jeśli ktoś przekaże pustą listę dokumentów
            //-> stan zmieni się na "gotowe do wydania" a dokument nie będzie miał ustawionych lokalizacji
            if (idDokumentow.Count == 0)
            {
                throw new ArgumentException("Value cannot be an empty collection.", nameof(idDokumentow));
            }

            List<StanDokumentu> wszystkieStany = aktualneDokumenty.Select(x => x.Stan).Distinct().ToList();
            if (wszystkieStany.Count > 1)
            {
                throw new Exception($"Nie można zmieniać zbiorczo statusów dla dokumentów posiadających różne stany ({wszystkieStany.Count})");
            }
            // Taking First is safe, because the empty and count checks guarantee at least one
            // loaded document.
            StanDokumentu obecnyStan = wszystkieStany.First();

            List<RodzajDokumentu> wszystkieRodzaje = aktualneDokumenty.Select(x => x.Rodzaj).Distinct().ToList();
            if (wszystkieRodzaje.Count > 1)
            {
                throw new Exception($"Nie można zmieniać zbiorczo statusów różnych rodzajów dokumentów");
            }
            RodzajDokumentu rodzaj = wszystkieRodzaje.First();

            // For example, when all documents share one state and one kind, the change succeeds
            // only if nowyStan appears in the list returned for that pair.
            List<StanDokumentu> mozliweStany = StanDokumentuHelpers.GetMozliweStany(obecnyStan, rodzaj);
            if (!mozliweStany.Contains(nowyStan))
            {
                throw new Exception($"Nie można zmienić stanu dokumentów z {obecnyStan.GetOpisAlboWartosc()} na {nowyStan.GetOpisAlboWartosc()}");
            }
        }
    }

}
