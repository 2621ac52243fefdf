/*
 * Fills the output placeholders of a query template with the values of one labelling result and
 * one record, running one Contains-then-Replace step per code in a fixed order. The list number,
 * history id, label files, status, error text, parcel numbers and method come from
 * ParametryWyjscioweEtykietatoraDoZapisu. The object id and number come from the separately passed
 * IdentyfikatoryRekordu, so one result can be combined with different record identifiers.
 */
namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public static class ZamianaKodowParametrowWyjsciowych
    {
        public static string Zamien(string kwerenda, ParametryWyjscioweEtykietatoraDoZapisu parametry, IdentyfikatoryRekordu idRekordu)
        {
            // A null, empty or whitespace-only template returns an empty string, not the original
            // whitespace.
            if(string.IsNullOrWhiteSpace(kwerenda)) { return string.Empty; }

            // Replacements run one after another on the updated text. A code whose text occurs
            // inside a later code, or inside a value already inserted, is replaced there as well.
            // Matching is ordinal and case-sensitive, and every occurrence of a code is replaced.
            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.NUMER_LISTU))
            {
                // A null value passed to Replace removes the placeholder, the same as an empty
                // string would.
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.NUMER_LISTU, parametry.NumerListu);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.ID_LISTU_HISTORIA))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.ID_LISTU_HISTORIA, parametry.IdListuHistoria.ToString());
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.ID_OBIEKTU))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.ID_OBIEKTU, idRekordu.Id);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.NUMER_OBIEKTU))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.NUMER_OBIEKTU, idRekordu.Numer);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.SCIEZKA_ETYKIETY))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.SCIEZKA_ETYKIETY, parametry.ZapisanePlikiEtykiet);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA)) {
                // Status and, further down, Metoda are written as plain integers; for example, 3
                // becomes "3".
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA, $"{parametry.Status}");
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA_KOD))
            {
                // The status code and name fall back to "" through ??. The other string values
                // rely on Replace treating null as empty, so the effect is the same.
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA_KOD, parametry.StatusKod ?? "");
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA_NAZWA))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.STAN_PRZYGOTOWANIA_NAZWA, parametry.StatusNazwa ?? "");
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.BLEDY))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.BLEDY, parametry.KomunikatBledu);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.NUMERY_PACZEK))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.NUMERY_PACZEK, parametry.NumeryPaczek);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.METODA_ID))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.METODA_ID, parametry.Metoda.ToString());
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.METODA_KOD))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.METODA_KOD, parametry.MetodaKod);
            }

            if (kwerenda.Contains(KodyParametrowWyjsciowychEtykietatora.METODA_NAZWA))
            {
                kwerenda = kwerenda.Replace(KodyParametrowWyjsciowychEtykietatora.METODA_NAZWA, parametry.MetodaNazwa);
            }

            return kwerenda;
        }
    }
}
