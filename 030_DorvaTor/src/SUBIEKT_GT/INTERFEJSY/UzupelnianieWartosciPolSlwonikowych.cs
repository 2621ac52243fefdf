/*
 * Fills in display values for up to ten dictionary-type custom fields on each document by looking
 * up each stored ID among the dictionary field definitions passed in. Uzupelnij walks the
 * documents. For each slot from Slownik01 to Slownik10 it calls SprawdzWartoscDlaPola with the
 * matching pwd_Fk column name and the document type, and writes the result into the paired Wartosc
 * property. The time taken by the whole pass is logged at the end.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class UzupelnianieWartosciPolSlwonikowych
    {
        public UzupelnianieWartosciPolSlwonikowych() { }

        public void Uzupelnij(List<IDokumentZPolamiSlownikowymiDoUzupelnienia> dokumenty, List<PoleWlasneSubiektGTZWartosciami> polaSlownikoweSql)
        {
            // The timer starts before the loop, so the logged figure covers every document in the
            // list.
            DorvaTor.ModelSTD.COMON.Benchmark benchmark = new DorvaTor.ModelSTD.COMON.Benchmark();
            foreach (var dokument in dokumenty)
            {
                // Each Wartosc property is always overwritten, so an unresolved ID replaces any
                // earlier value with an empty string.
                dokument.PolaWlasne.Slownik01Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik01, "pwd_Fk01", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik02Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik02, "pwd_Fk02", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik03Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik03, "pwd_Fk03", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik04Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik04, "pwd_Fk04", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik05Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik05, "pwd_Fk05", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik06Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik06, "pwd_Fk06", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik07Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik07, "pwd_Fk07", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik08Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik08, "pwd_Fk08", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik09Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik09, "pwd_Fk09", dokument.TypDokumentu, polaSlownikoweSql);
                dokument.PolaWlasne.Slownik10Wartosc = SprawdzWartoscDlaPola(dokument.PolaWlasne.Slownik10, "pwd_Fk10", dokument.TypDokumentu, polaSlownikoweSql);
            }
            DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }

        public static string SprawdzWartoscDlaPola(string IdZPola, string nazwaKolumny, TypDokumentuSubiektGT typDokumentu, List<PoleWlasneSubiektGTZWartosciami> polaSlownikoweSql)
        {
            // A blank ID or a null definition list returns an empty string without searching.
            if (string.IsNullOrWhiteSpace(IdZPola) || polaSlownikoweSql == null)
            {
                return string.Empty;
            }
            var wlasciwaListaWartosci = polaSlownikoweSql.Where(x => x.Pole.TypDokumentu == typDokumentu && x.Pole.NazwaKolumny == nazwaKolumny).ToList();
            // Only a single matching definition is used; zero matches or duplicates for the same
            // type and column both give an empty string.
            if (wlasciwaListaWartosci.Count == 1)
            {
                // IDs are compared as text, so "5" matches ID 5 but "05" does not; an unknown ID
                // gives an empty string.
                return wlasciwaListaWartosci[0].Wartosci.FirstOrDefault(x => x.ID.ToString() == IdZPola)?.Wartosc ?? string.Empty;
            }
            return string.Empty;
        }
    }

}
