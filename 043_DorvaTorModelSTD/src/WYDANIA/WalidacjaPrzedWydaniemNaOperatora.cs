/*
 * Checks a batch of documents before they are handed to operator idPrzypisanego and throws on the
 * first rule that fails. The rules run in this order: the id list is present and non-empty, the id
 * and loaded-document counts are equal, the operator id is positive, and no document is already
 * assigned. Then all documents must share one state and one kind, and StanDokumentuHelpers must
 * allow that state for that kind.
 */
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA
{
    public class WalidacjaPrzedWydaniemNaOperatora
    {
        public void Waliduj(List<long> idDokumentow, List<DaneDokumentu> aktualneDokumenty, int idPrzypisanego)
        {
            if (idDokumentow == null)
            {
                throw new ArgumentNullException(nameof(idDokumentow));
            }
            if (idDokumentow.Count == 0)
            {
                throw new ArgumentException("Value cannot be an empty collection.", nameof(idDokumentow));
            }

            // Only the counts are compared; the ids are not matched against the loaded documents.
            if (aktualneDokumenty.Count != idDokumentow.Count)
            {
                throw new Exception($"Liczba aktualnie istniejacych dokumentów ({aktualneDokumenty.Count}) jest różna od liczby dokumentów zgłoszonych do zmiany: ({idDokumentow.Count})");
            }

            if (idPrzypisanego <= 0)
            {
                throw new Exception($"Musi być podane id operatora do którego przypisane będą dokumenty");
            }

            // Any positive IdPrzypisanegoOperatora counts as already assigned, while 0 or a
            // negative value is treated as free.
            if (aktualneDokumenty.Any(x => x.IdPrzypisanegoOperatora > 0))
            {
                throw new Exception($"Niektóre dokumenty są już przypisane do operatora. Nie można ich wydać na operatora.");
            }

            List<StanDokumentu> wszystkieStany = aktualneDokumenty.Select(x => x.Stan).Distinct().ToList();
            if (wszystkieStany.Count > 1)
            {
                throw new Exception($"Nie można zmieniać zbiorczo statusów dla dokumentów posiadających różne stany ({wszystkieStany.Count})");
            }
            // First cannot fail here, because the id list is non-empty and the counts are equal,
            // so at least one document was loaded. For example, three documents all in one state
            // give a one-element list.
            StanDokumentu obecnyStan = wszystkieStany.First();

            List<RodzajDokumentu> wszystkieRodzaje = aktualneDokumenty.Select(x => x.Rodzaj).Distinct().ToList();
            if (wszystkieRodzaje.Count > 1)
            {
                throw new Exception($"Nie można zmieniać zbiorczo statusów różnych rodzajów dokumentów");
            }

            if (!StanDokumentuHelpers.GetDozwoloneStanyDoWydaniaNaOperatora(wszystkieRodzaje.First()).Contains(obecnyStan))
            {
                throw new Exception($"Dokumenty posiadają nieprawidłowy status. Nie można wydać ich na operatora.");
            }
        }
    }
}
