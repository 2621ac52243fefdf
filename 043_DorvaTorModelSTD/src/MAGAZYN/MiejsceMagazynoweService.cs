using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Reads the warehouse locations of one zone from a product row: the columns named in the
    /// settings (KolumnyZMiejscem) hold one location, or several joined with ZnakRozdzielenia.
    /// Blank pieces are skipped and the others trimmed. A configured column the row does not have
    /// is skipped.
    /// </summary>
    public class MiejsceMagazynoweService
    {
        private const string SEPARATOR_W_TABELI = ";";

        private readonly MiejsceMagazynoweUstawienia _ustawienia;
        private readonly RodzajStrefy _strefa;

        public MiejsceMagazynoweService(MiejsceMagazynoweUstawienia ustawienia, RodzajStrefy strefa)
        {
            _ustawienia = ustawienia ?? new MiejsceMagazynoweUstawienia();
            _strefa = strefa;
        }

        /// <summary>
        /// The row's locations of this service's zone; never null.
        /// </summary>
        public List<MiejsceMagazynowe> RozdzielZlaczone(DataRow wiersz)
        {
            return PobierzKody(wiersz).Select(x => new MiejsceMagazynowe { Kod = x, RodzajStrefy = _strefa }).ToList();
        }

        /// <summary>
        /// Writes each row's locations, joined with ";", into the zone's column of the table
        /// (KolTowWydania.MIEJSCE for picking, MIEJSCE_SKLADOWANIA for storage), adding the column
        /// when the table has none. Without configured columns the table is left as it is.
        /// </summary>
        public void UzupelnijWTabeli(DataTable tabela)
        {
            if (tabela == null || _ustawienia.KolumnyZMiejscem == null || !_ustawienia.KolumnyZMiejscem.Any())
            {
                return;
            }

            string kolumnaDocelowa = _strefa == RodzajStrefy.Skladowania ? KolTowWydania.MIEJSCE_SKLADOWANIA : KolTowWydania.MIEJSCE;
            if (!tabela.Columns.Contains(kolumnaDocelowa))
            {
                tabela.Columns.Add(kolumnaDocelowa, typeof(string));
            }

            foreach (DataRow wiersz in tabela.Rows)
            {
                wiersz[kolumnaDocelowa] = Laczenie.ZlaczStringi(PobierzKody(wiersz), SEPARATOR_W_TABELI);
            }
        }

        private List<string> PobierzKody(DataRow wiersz)
        {
            List<string> kody = new List<string>();
            if (wiersz == null || _ustawienia.KolumnyZMiejscem == null)
            {
                return kody;
            }

            foreach (string kolumna in _ustawienia.KolumnyZMiejscem)
            {
                if (string.IsNullOrEmpty(kolumna) || !wiersz.Table.Columns.Contains(kolumna) || wiersz[kolumna] == DBNull.Value)
                {
                    continue;
                }

                string dane = wiersz[kolumna].ToString();
                IEnumerable<string> czesci = string.IsNullOrEmpty(_ustawienia.ZnakRozdzielenia)
                    ? new[] { dane }
                    : dane.Split(new[] { _ustawienia.ZnakRozdzielenia }, StringSplitOptions.None);
                kody.AddRange(czesci.Select(x => x.Trim()).Where(x => x.Length > 0));
            }
            return kody;
        }
    }
}
