using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// Subiekt GT's operators and goods features read for the settings windows, and the writes made
    /// after a list is prepared: the list number into the document's remarks or subtitle, and the
    /// document's flag. Values go into the SQL as parameters.
    /// </summary>
    public partial class SubiektGTService
    {
        /// <summary>
        /// Subiekt GT operators (id and "first name surname"), by surname.
        /// </summary>
        public List<UzytkownikSubiektGt> PobierzUzytkownikow()
        {
            DataTable dt = _baza.UruchomQuery("SELECT uz_Id, uz_Imie, uz_Nazwisko FROM dbo.pd_Uzytkownik WITH (NOLOCK) ORDER BY uz_Nazwisko, uz_Imie");
            return dt.Rows.Cast<DataRow>().Select(r => new UzytkownikSubiektGt
            {
                Id = Convert.ToInt32(r["uz_Id"]),
                Nazwa = (r["uz_Imie"].ToString() + " " + r["uz_Nazwisko"].ToString()).Trim()
            }).ToList();
        }

        /// <summary>
        /// The operators' logins (the names Sfera signs in with), in alphabetical order.
        /// </summary>
        public List<string> PobierzLoginyUzytkownikow()
        {
            DataTable dt = _baza.UruchomQuery("SELECT uz_Identyfikator FROM dbo.pd_Uzytkownik WITH (NOLOCK) WHERE ISNULL(uz_Identyfikator, '') <> '' ORDER BY uz_Identyfikator");
            return dt.Rows.Cast<DataRow>().Select(r => r["uz_Identyfikator"].ToString()).ToList();
        }

        /// <summary>
        /// Names of the goods features defined in Subiekt GT, in alphabetical order.
        /// </summary>
        public List<string> GetCechyTowarow()
        {
            DataTable dt = _baza.UruchomQuery("SELECT ctw_Nazwa FROM dbo.sl_CechaTw WITH (NOLOCK) ORDER BY ctw_Nazwa");
            return dt.Rows.Cast<DataRow>().Select(r => r["ctw_Nazwa"].ToString()).ToList();
        }

        /// <summary>
        /// Appends "method: list number" (with the export date and/or time when asked) as a new line
        /// of the document's remarks. False when no document was updated.
        /// </summary>
        public bool ZapiszNrLpWUwagach(MetodaEksportuEnum metoda, string numerListu, long idDokumentu, string numerDokumentu,
            DateTime dataEksportu, bool zData, bool zCzasem)
        {
            string nazwaMetody = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda)?.Nazwa ?? metoda.ToString();
            string wpis = nazwaMetody + ": " + numerListu;
            if (zData)
            {
                wpis += " " + dataEksportu.ToString("yyyy-MM-dd");
            }
            if (zCzasem)
            {
                wpis += " " + dataEksportu.ToString("HH:mm");
            }
            return ZapiszWartoscWUwagac(Environment.NewLine + wpis, idDokumentu);
        }

        /// <summary>
        /// Adds the list number to the document's subtitle, after what is there. False when no
        /// document was updated.
        /// </summary>
        public bool ZapiszNrLpWPodtytule(MetodaEksportuEnum metoda, string numerListu, long idDokumentu, string numerDokumentu)
        {
            return ZapiszWPodtytule(idDokumentu, true, numerListu);
        }

        /// <summary>
        /// Replaces the document's flag of the given flag's group with that flag, as set by the given
        /// operator with the comment. Only an existing flag record is changed, so the result is the
        /// number of records updated: 0 when the document had no flag of that group.
        /// </summary>
        public int ZapiszFlage(long idDokumentu, FlagaSubiektGt flaga, int idUzytkownika, string komentarz)
        {
            const string query = @"UPDATE flw SET flw.flw_IdFlagi = @idFlagi, flw.flw_IdUzytkownika = @idUzytkownika,
 flw.flw_Komentarz = @komentarz, flw.flw_CzasOstatniejZmiany = GETDATE()
 FROM dbo.fl_Wartosc flw INNER JOIN dbo.fl__Flagi fl ON (fl.flg_Id = @idFlagi AND flw.flw_IdGrupyFlag = fl.flg_IdGrupy)
 WHERE flw.flw_IdObiektu = @idDokumentu";
            return _baza.UruchomNonQuery(query,
                new SqlParameter("@idFlagi", flaga.Id),
                new SqlParameter("@idUzytkownika", idUzytkownika),
                new SqlParameter("@komentarz", komentarz ?? string.Empty),
                new SqlParameter("@idDokumentu", idDokumentu));
        }
    }
}
