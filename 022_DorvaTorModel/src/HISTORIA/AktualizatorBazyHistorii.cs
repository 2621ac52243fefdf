using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Brings the history database up to a target version by running, in version order, the
    /// schema scripts of every version above the current one and up to the target. Each version
    /// runs in one transaction together with recording that version in WERSJA, so a failed script
    /// leaves the database at the last version that completed.
    /// </summary>
    public class AktualizatorBazyHistorii
    {
        private readonly int _wersjaDocelowa;
        private readonly SortedDictionary<int, IEnumerable<string>> _aktualizacje;

        public AktualizatorBazyHistorii(int wersjaDocelowa, SortedDictionary<int, IEnumerable<string>> aktualizacje)
        {
            _wersjaDocelowa = wersjaDocelowa;
            _aktualizacje = aktualizacje;
        }

        /// <summary>
        /// The schema scripts this program carries, keyed by the database version each one
        /// produces.
        /// </summary>
        public static SortedDictionary<int, IEnumerable<string>> GetWszystkieAktualizacje(string wersjaProgramu)
        {
            Loger.Instance.ZalogujInformacje($"Aktualizacje bazy historii programu {wersjaProgramu}");
            return new SortedDictionary<int, IEnumerable<string>>
            {
                { 206, KwerendyDo206.Get() }
            };
        }

        /// <summary>
        /// Runs the scripts of versions above wersjaBazy and up to the target; an exception from
        /// a script stops the run and reaches the caller. The program carries no script for the
        /// versions above its last one (PP_DB.sql, the shipped schema, already holds every table
        /// and column its code names), so the target version is then recorded on its own.
        /// </summary>
        public void Aktualizuj(Baza baza, int wersjaBazy)
        {
            foreach (var aktualizacja in _aktualizacje.Where(x => x.Key > wersjaBazy && x.Key <= _wersjaDocelowa))
            {
                Loger.Instance.ZalogujInformacje($"Aktualizacja bazy historii do wersji {aktualizacja.Key}");
                var polecenia = aktualizacja.Value.Select(x => new FbCommand(x)).ToList();
                polecenia.Add(ZapisWersji(aktualizacja.Key));
                baza.UruchomNonQuery(polecenia);
            }

            if (_wersjaDocelowa > wersjaBazy && !_aktualizacje.ContainsKey(_wersjaDocelowa))
            {
                Loger.Instance.ZalogujInformacje($"Aktualizacja bazy historii do wersji {_wersjaDocelowa}");
                baza.UruchomNonQuery(new List<FbCommand> { ZapisWersji(_wersjaDocelowa) });
            }
        }

        private static FbCommand ZapisWersji(int wersja)
        {
            var zapisWersji = new FbCommand("INSERT INTO WERSJA (WERSJA) VALUES (@WERSJA)");
            zapisWersji.Parameters.Add("@WERSJA", wersja);
            return zapisWersji;
        }
    }
}
