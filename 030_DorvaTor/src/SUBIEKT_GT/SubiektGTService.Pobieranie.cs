using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL.POBRANIA;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// Reads of the service from the Subiekt GT database that its interfaces ask for: custom field
    /// definitions (pw_Pole), payment card forms, extra barcodes (tw_KodKreskowy), set components
    /// (tw_Komplet), products by a scanned code, final documents with the document they were
    /// issued from, and receivables (nz__Finanse). Values go into the SQL as parameters.
    /// </summary>
    public partial class SubiektGTService
    {
        #region Pola własne

        /// <summary>
        /// Custom field definitions of one document type and one field kind.
        /// TypDokumentuSubiektGT.Other gives the fields of every object type and
        /// TypPolaWlasnegoSubiektGT.Dowolne those of every kind. Only the name, kind, object type
        /// and column are read; the dictionary query (Zapytanie) and dictionary id stay empty.
        /// </summary>
        public List<PoleWlasneSubiektGT> PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT typDokumentu, TypPolaWlasnegoSubiektGT typPola)
        {
            StringBuilder sql = new StringBuilder("SELECT pwp_Nazwa, pwp_Typ, pwp_TypObiektu, pwp_Pole FROM dbo.pw_Pole WITH (NOLOCK) WHERE 1 = 1");
            List<SqlParameter> parametry = new List<SqlParameter>();
            if (typDokumentu != TypDokumentuSubiektGT.Other)
            {
                sql.Append(" AND pwp_TypObiektu = @typObiektu");
                parametry.Add(new SqlParameter("@typObiektu", (int)typDokumentu));
            }
            if (typPola != TypPolaWlasnegoSubiektGT.Dowolne)
            {
                sql.Append(" AND pwp_Typ = @typPola");
                parametry.Add(new SqlParameter("@typPola", (int)typPola));
            }
            sql.Append(" ORDER BY pwp_TypObiektu, pwp_Pole");

            DataTable dt = _baza.UruchomQuery(sql.ToString(), parametry.ToArray());
            List<PoleWlasneSubiektGT> wynik = new List<PoleWlasneSubiektGT>();
            foreach (DataRow r in dt.Rows)
            {
                int typ = r["pwp_Typ"] == DBNull.Value ? 0 : Convert.ToInt32(r["pwp_Typ"]);
                int obiekt = r["pwp_TypObiektu"] == DBNull.Value ? 0 : Convert.ToInt32(r["pwp_TypObiektu"]);
                wynik.Add(new PoleWlasneSubiektGT(r["pwp_Nazwa"].ToString(), (TypPolaWlasnegoSubiektGT)typ, (TypDokumentuSubiektGT)obiekt,
                    r["pwp_Pole"].ToString(), null, null));
            }
            return wynik;
        }

        #endregion

        #region Formy płatności

        /// <summary>
        /// The payment card forms (fp_Typ = 1) as id and name pairs.
        /// </summary>
        public List<RekordSlownikaSubiektGT> GetPozycjeKartyJakoSlownik()
        {
            DataTable dt = _baza.UruchomQuery("SELECT fp_Id AS ID, fp_Nazwa AS Nazwa FROM dbo.sl_FormaPlatnosci WHERE fp_Typ = 1");
            return dt.Rows.Cast<DataRow>()
                .Select(d => new RekordSlownikaSubiektGT { ID = Convert.ToInt32(d["ID"]), Wartosc = d["Nazwa"].ToString() })
                .ToList();
        }

        /// <summary>
        /// The names of the payment card forms, with the filter of GetPozycjeKartyJakoSlownik.
        /// </summary>
        public List<string> GetPozycjeKarty()
        {
            return GetPozycjeKartyJakoSlownik().Select(x => x.Wartosc).ToList();
        }

        #endregion

        #region Towary

        /// <summary>
        /// Extra barcodes of the given products.
        /// </summary>
        public List<DodatkowyKodSubiektGt> PobierzDodatkoweKody(List<int> idTowarow)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<DodatkowyKodSubiektGt>();
            }
            SqlParameter[] parametry = idTowarow.Distinct().Select((id, i) => new SqlParameter("@tow" + i, id)).ToArray();
            DataTable dt = _baza.UruchomQuery("SELECT kk_Id, kk_IdTowar, kk_Kod FROM dbo.tw_KodKreskowy WITH (NOLOCK) WHERE kk_IdTowar IN ("
                + string.Join(", ", parametry.Select(x => x.ParameterName)) + ")", parametry);
            return dt.Rows.Cast<DataRow>().Select(DodatkowyKodSubiektGt.Konwertuj).ToList();
        }

        /// <summary>
        /// Puts the extra barcodes of each position's product on the position.
        /// </summary>
        public void UzupelnijDodatkoweKody(List<PozycjaDokumentuSubiektGt> listaPozycji)
        {
            if (listaPozycji == null || !listaPozycji.Any())
            {
                return;
            }
            List<DodatkowyKodSubiektGt> kody = PobierzDodatkoweKody(listaPozycji.Select(x => x.IdTowaru).Distinct().ToList());
            foreach (PozycjaDokumentuSubiektGt pozycja in listaPozycji)
            {
                pozycja.DodatkoweKodyKreskoweTowaru = kody.Where(x => x.IdTowaru == pozycja.IdTowaru).Select(x => x.Kod).ToList();
            }
        }

        /// <summary>
        /// Components of the given sets, with the component product's data.
        /// </summary>
        public List<SkladnikKommpletuSubiektGt> PobierzSkladnikiKompletu(List<int> idKompletow)
        {
            if (idKompletow == null || !idKompletow.Any())
            {
                return new List<SkladnikKommpletuSubiektGt>();
            }
            SqlParameter[] parametry = idKompletow.Distinct().Select((id, i) => new SqlParameter("@kpl" + i, id)).ToArray();
            string sql = @"SELECT
    kpl.kpl_Id AS KOM_ID,
    kpl.kpl_IdKomplet AS KOM_ID_KOMPLETU,
    kpl.kpl_IdSkladnik AS KOM_ID_SKLADNIKA,
    kpl.kpl_Liczba AS KOM_LICZTA_SZTUK,
    tw.tw_Symbol AS TOW_SYMBOL,
    tw.tw_Nazwa AS TOW_NAZWA,
    tw.tw_Opis AS TOW_OPIS,
    tw.tw_JednMiary AS TOW_JM,
    tw.tw_PodstKodKresk AS TOW_KOD_KRESKOWY,
    tw.tw_Masa AS TOW_MASA,
    tw.tw_Rodzaj AS TOW_RODZAJ,
    tw.tw_Objetosc AS TOW_OBJETOSC,
    tw.tw_Wysokosc AS TOW_WYSOKOSC,
    tw.tw_Szerokosc AS TOW_SZEROKOSC,
    tw.tw_Glebokosc AS TOW_GLEBOKOSC
FROM dbo.tw_Komplet kpl WITH (NOLOCK)
    INNER JOIN dbo.tw__Towar tw WITH (NOLOCK) ON tw.tw_Id = kpl.kpl_IdSkladnik
WHERE kpl.kpl_IdKomplet IN (" + string.Join(", ", parametry.Select(x => x.ParameterName)) + ")";
            DataTable dt = _baza.UruchomQuery(sql, parametry);
            return dt.Rows.Cast<DataRow>().Select(SkladnikKommpletuSubiektGt.Konwertuj).ToList();
        }

        /// <summary>
        /// Products whose main barcode, an extra barcode or symbol equals the scanned code, as
        /// items to pick. The scanned code is kept as the item's code.
        /// </summary>
        public List<IPozycjaDoKompletacji> PobierzPozycje(string kod)
        {
            string szukany = (kod ?? string.Empty).Trim();
            DataTable dt = _baza.UruchomQuery(@"SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_JednMiary
FROM dbo.tw__Towar WITH (NOLOCK)
WHERE tw_PodstKodKresk = @kod OR tw_Symbol = @kod
    OR tw_Id IN (SELECT kk_IdTowar FROM dbo.tw_KodKreskowy WITH (NOLOCK) WHERE kk_Kod = @kod)",
                new SqlParameter("@kod", szukany));

            List<IPozycjaDoKompletacji> lista = new List<IPozycjaDoKompletacji>();
            if (dt == null || dt.Rows.Count == 0)
            {
                return lista;
            }
            List<DodatkowyKodSubiektGt> kody = PobierzDodatkoweKody(dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["tw_Id"])).ToList());
            foreach (DataRow r in dt.Rows)
            {
                int idTowaru = Convert.ToInt32(r["tw_Id"]);
                lista.Add(new Model.KOMPLETACJA.PozycjaDoKompletacji
                {
                    Kod = kod,
                    IdAsortymentu = idTowaru.ToString(),
                    Symbol = r["tw_Symbol"].ToString(),
                    Nazwa = r["tw_Nazwa"].ToString(),
                    OpisTowaru = r["tw_Opis"].ToString(),
                    JednostkaMiary = r["tw_JednMiary"].ToString(),
                    DodatkoweKody = kody.Where(x => x.IdTowaru == idTowaru).Select(x => x.Kod).ToList()
                });
            }
            return lista;
        }

        /// <summary>
        /// Stock of the given products in every warehouse.
        /// </summary>
        public List<StanTowaruSubiektGt> PobierzStanyMagazynowe(List<int> idTowarow)
        {
            return PobierzStanyMagazynowe(idTowarow, 0);
        }

        #endregion

        #region Dokumenty końcowe

        public List<KoncowyZeZrodlowymSubiektGt> PobierzDaneDokumentowKoncowych(DateTime dataOd, long odIdKoncowego, string numerKoncowy, long idZamowienia)
        {
            return PobierzDaneDokumentowKoncowych(dataOd, odIdKoncowego, numerKoncowy, idZamowienia, string.Empty);
        }

        /// <summary>
        /// Documents issued from another document (dok_DoDokId), each with the document it came
        /// from. Every condition is used only when given: issued on or after dataOd, id above
        /// odIdKoncowego, the final document's full number, the source document's id and the
        /// source document's full number. Ordered by the final document's id.
        /// </summary>
        public List<KoncowyZeZrodlowymSubiektGt> PobierzDaneDokumentowKoncowych(DateTime dataOd, long odIdKoncowego, string numerKoncowy, long idZamowienia, string numerZrodlowy)
        {
            StringBuilder sql = new StringBuilder(@"SELECT
    k.dok_Id AS K_ID, k.dok_MagId AS K_MAG, k.dok_NrPelny AS K_NR, k.dok_Typ AS K_TYP, k.dok_Podtyp AS K_PODTYP,
    z.dok_Id AS Z_ID, z.dok_MagId AS Z_MAG, z.dok_NrPelny AS Z_NR, z.dok_Typ AS Z_TYP, z.dok_Podtyp AS Z_PODTYP
FROM dbo.dok__Dokument k WITH (NOLOCK)
    INNER JOIN dbo.dok__Dokument z WITH (NOLOCK) ON z.dok_Id = k.dok_DoDokId
WHERE 1 = 1");
            List<SqlParameter> parametry = new List<SqlParameter>();
            if (dataOd > new DateTime(1900, 1, 1))
            {
                sql.Append(" AND k.dok_DataWyst >= @dataOd");
                parametry.Add(new SqlParameter("@dataOd", dataOd.Date));
            }
            if (odIdKoncowego > 0)
            {
                sql.Append(" AND k.dok_Id > @odId");
                parametry.Add(new SqlParameter("@odId", odIdKoncowego));
            }
            if (!string.IsNullOrWhiteSpace(numerKoncowy))
            {
                sql.Append(" AND k.dok_NrPelny = @nrKoncowy");
                parametry.Add(new SqlParameter("@nrKoncowy", numerKoncowy.Trim()));
            }
            if (idZamowienia > 0)
            {
                sql.Append(" AND z.dok_Id = @idZrodlowy");
                parametry.Add(new SqlParameter("@idZrodlowy", idZamowienia));
            }
            if (!string.IsNullOrWhiteSpace(numerZrodlowy))
            {
                sql.Append(" AND z.dok_NrPelny = @nrZrodlowy");
                parametry.Add(new SqlParameter("@nrZrodlowy", numerZrodlowy.Trim()));
            }
            sql.Append(" ORDER BY k.dok_Id");

            DataTable dt = _baza.UruchomQuery(sql.ToString(), parametry.ToArray());
            List<KoncowyZeZrodlowymSubiektGt> wynik = new List<KoncowyZeZrodlowymSubiektGt>();
            foreach (DataRow r in dt.Rows)
            {
                wynik.Add(new KoncowyZeZrodlowymSubiektGt
                {
                    IdKoncowy = Convert.ToInt64(r["K_ID"]),
                    IdMagazynuKoncowy = r["K_MAG"] == DBNull.Value ? 0 : Convert.ToInt64(r["K_MAG"]),
                    NumerKoncowy = r["K_NR"].ToString(),
                    TypKoncowy = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(CalkowitaLubZero(r["K_TYP"]), CalkowitaLubZero(r["K_PODTYP"])),
                    IdZrodlowy = Convert.ToInt64(r["Z_ID"]),
                    IdMagazynuZrodlowy = r["Z_MAG"] == DBNull.Value ? 0 : Convert.ToInt64(r["Z_MAG"]),
                    NumerZrodlowy = r["Z_NR"].ToString(),
                    TypZrodlowy = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(CalkowitaLubZero(r["Z_TYP"]), CalkowitaLubZero(r["Z_PODTYP"]))
                });
            }
            return wynik;
        }

        private static int CalkowitaLubZero(object wartosc)
        {
            return wartosc == null || wartosc == DBNull.Value ? 0 : Convert.ToInt32(wartosc);
        }

        #endregion

        #region Rozrachunki

        private const string FORMAT_DATY_ROZRACHUNKU = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Open receivables (nz__Finanse, nzf_Typ = 39, value left above zero) that arose from
        /// dataOd to dataDo inclusive, with the trade document they came from, that document's
        /// source document and the customer's address. A warehouse id above zero keeps only
        /// receivables of trade documents of that warehouse.
        /// </summary>
        public List<RozrachunekSubiektGt> PobierzRozrachunki(DateTime dataOd, DateTime dataDo, ParametryWyszukiwaniaRozrachunku parametry)
        {
            StringBuilder sql = new StringBuilder(@"SELECT
    nzf.nzf_Id,
    CONVERT(varchar(19), nzf.nzf_Data, 120) AS nzf_Data,
    nzf.nzf_IdDokumentAuto,
    nzf.nzf_NumerPelny,
    nzf.nzf_WartoscPierwotna,
    nzf.nzf_Wartosc,
    nzf.nzf_Tytulem,
    dok.dok_DoDokId,
    dok.dok_DoDokNrPelny,
    nzf.nzf_IdAdresu,
    adr.adr_Symbol,
    adr.adr_Nazwa
FROM dbo.nz__Finanse nzf WITH (NOLOCK)
    LEFT OUTER JOIN dbo.dok__Dokument dok WITH (NOLOCK) ON dok.dok_Id = nzf.nzf_IdDokumentAuto
    LEFT OUTER JOIN dbo.adr__Ewid adr WITH (NOLOCK) ON adr.adr_Id = nzf.nzf_IdAdresu
WHERE nzf.nzf_Typ = 39
    AND nzf.nzf_Wartosc > 0
    AND nzf.nzf_Data >= @dataOd
    AND nzf.nzf_Data < @dataDo");
            List<SqlParameter> parametrySql = new List<SqlParameter>
            {
                new SqlParameter("@dataOd", dataOd.Date),
                new SqlParameter("@dataDo", dataDo.Date.AddDays(1))
            };
            if (parametry != null && parametry.IdMagazynu > 0)
            {
                sql.Append(" AND dok.dok_MagId = @idMagazynu");
                parametrySql.Add(new SqlParameter("@idMagazynu", parametry.IdMagazynu));
            }
            sql.Append(" ORDER BY nzf.nzf_Data, nzf.nzf_Id");

            DataTable dt = _baza.UruchomQuery(sql.ToString(), parametrySql.ToArray());
            return dt.Rows.Cast<DataRow>().Select(r => RozrachunekSubiektGtKonwerter.Konwertuj(r, FORMAT_DATY_ROZRACHUNKU)).ToList();
        }

        #endregion
    }
}
