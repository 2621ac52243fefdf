/*
 * Loads warehouse documents from a table query and turns each row into a document object using the
 * current culture. It then fills their dictionary fields in one pass. PobierzDokumentDoMagazynu
 * reuses the list method with an id filter and expects at most one match.
 */
using System.Linq;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT
{
    public partial class SubiektGTService
    {
        public WYDANIA.DokumentSubiektGtDoMagazynu PobierzDokumentDoMagazynu(int idDokumentu)
        {
            // new DateTime() is DateTime.MinValue; it is passed alongside the id and a zero day
            // count.
            var parametry = new WYDANIA.PobierzDokumentySubiektGtParametry { IdDokumentu = idDokumentu, DniOd = 0, DataOd = new System.DateTime() };
            var dokumenty = PobierzDokumentyDoMagazynu(parametry);

            // A null or empty result both give null here, not an exception.
            if(dokumenty?.Any() != true)
            {
                return null;
            }

            // Several rows for one id count as an error instead of picking one.
            if(dokumenty.Count > 1)
            {
                throw new System.Exception($"Znaleziono wiele ({dokumenty.Count}) o id: {idDokumentu}");
            }

            return dokumenty.First();
        }

        public System.Collections.Generic.List<WYDANIA.DokumentSubiektGtDoMagazynu> PobierzDokumentyDoMagazynu(WYDANIA.PobierzDokumentySubiektGtParametry parametry)
        {
            var dokumenty = PobierzDokumentyDoMagazynuDt(parametry);

            // A null table or zero rows gives an empty list, never null.
            if (dokumenty == null || dokumenty.Rows.Count == 0)
            {
                return new System.Collections.Generic.List<WYDANIA.DokumentSubiektGtDoMagazynu>();
            }

            var kultura = System.Globalization.CultureInfo.CurrentCulture;

            var wynik = new System.Collections.Generic.List<WYDANIA.DokumentSubiektGtDoMagazynu>();
            foreach (System.Data.DataRow wiersz in dokumenty.Rows)
            {
                var dokument = WYDANIA.DokumentSubiektGtDoMagazynu.UtworzZRekordu(wiersz, kultura);
                wynik.Add(dokument);
            }

            if (wynik.Any())
            {
                // Dictionary fields and values are fetched once per call, and only when documents
                // exist.
                var pobeieraniePol = new PobieraniePolSlownikowychZWartosciami(this);
                var polaWartosci = pobeieraniePol.Pobierz();

                var wypelnianieDokumentow = wynik.Select(x => x as IDokumentZPolamiSlownikowymiDoUzupelnienia).ToList();
                var uzupelnienie = new UzupelnianieWartosciPolSlwonikowych();
                uzupelnienie.Uzupelnij(wypelnianieDokumentow, polaWartosci);
            }

            return wynik;
        }
    }
}
