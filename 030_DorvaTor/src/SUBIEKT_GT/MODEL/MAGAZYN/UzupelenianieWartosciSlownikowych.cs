/*
 * Resolves the ten custom dictionary fields of warehouse documents. Each raw value in
 * PW_SLOWNIK01–10 is looked up together with its field key and the document type, and the result
 * is written to the matching column ending in W. The table overload handles one row at a time, and
 * the time spent on each row is logged.
 */
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    public class UzupelenianieWartosciSlownikowych
    {
        /// <summary>
        /// The document type is worked out once and then reused for all ten lookups. The list
        /// passed in is the set of fields with their values to search.
        /// </summary>
        public void Uzupelnij(DataRow dokument, List<PoleWlasneSubiektGTZWartosciami> polaSlownikoweSql)
        {
            Benchmark benchmark = new Benchmark();
            TypDokumentuSubiektGT typDokumentu = Wyciagnij.TypDokumentu(dokument);

            // Each source column is paired with the key of the same number, so column 01 uses
            // "pwd_Fk01". The raw value goes in as text, with ToString turning DBNull into an
            // empty string.
            dokument[KolumnyDokumentow.PW_SLOWNIK01W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK01].ToString(), "pwd_Fk01", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK02W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK02].ToString(), "pwd_Fk02", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK03W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK03].ToString(), "pwd_Fk03", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK04W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK04].ToString(), "pwd_Fk04", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK05W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK05].ToString(), "pwd_Fk05", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK06W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK06].ToString(), "pwd_Fk06", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK07W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK07].ToString(), "pwd_Fk07", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK08W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK08].ToString(), "pwd_Fk08", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK09W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK09].ToString(), "pwd_Fk09", typDokumentu, polaSlownikoweSql);
            dokument[KolumnyDokumentow.PW_SLOWNIK10W] = UzupelnianieWartosciPolSlwonikowych.SprawdzWartoscDlaPola(dokument[KolumnyDokumentow.PW_SLOWNIK10].ToString(), "pwd_Fk10", typDokumentu, polaSlownikoweSql);

            // Logs the time measured since the Benchmark was created, which covers the type lookup
            // and all ten fields for this one row.
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }

        /// <summary>
        /// A null table or one with no rows leaves everything unchanged, and every other row is
        /// filled in place by the single-row overload.
        /// </summary>
        internal void Uzupelnij(DataTable dokumenty, List<PoleWlasneSubiektGTZWartosciami> polaSlownikoweSql)
        {
            if (dokumenty != null && dokumenty.Rows.Count > 0)
            {
                foreach (DataRow dokument in dokumenty.Rows)
                {
                    Uzupelnij(dokument, polaSlownikoweSql);
                }
            }
        }
    }
}
