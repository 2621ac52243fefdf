using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Scores one row of a warehouse document list by the content of its columns: every active
    /// rule whose column holds the expected value adds its points. A rule whose column the row
    /// does not have is skipped. With ZwiekszajZnaki the comparison ignores letter case. A rule
    /// with a time window (GodzinaOd and GodzinaDo differing) counts only while the time of day
    /// now lies in that window, both ends included.
    /// </summary>
    public class NaliczaniePriorytetuService
    {
        private readonly List<PunktacjaZawartosciKolumny> _punktacja;

        public NaliczaniePriorytetuService(List<PunktacjaZawartosciKolumny> punktacja)
        {
            _punktacja = punktacja ?? new List<PunktacjaZawartosciKolumny>();
        }

        public int NaliczDlaKolumn(DataRow wiersz)
        {
            if (wiersz == null)
            {
                return 0;
            }

            int suma = 0;
            TimeSpan teraz = DateTime.Now.TimeOfDay;
            foreach (PunktacjaZawartosciKolumny regula in _punktacja.Where(x => x != null && x.CzyAktywne))
            {
                if (string.IsNullOrEmpty(regula.NazwaKolumny) || !wiersz.Table.Columns.Contains(regula.NazwaKolumny))
                {
                    continue;
                }
                if (regula.GodzinaOd != regula.GodzinaDo
                    && (teraz < regula.GodzinaOd.TimeOfDay || teraz > regula.GodzinaDo.TimeOfDay))
                {
                    continue;
                }

                object wartoscKolumny = wiersz[regula.NazwaKolumny];
                string zawartosc = wartoscKolumny == null || wartoscKolumny == DBNull.Value ? string.Empty : wartoscKolumny.ToString();
                string oczekiwana = regula.OczekiwanaWartosc ?? string.Empty;
                if (regula.ZwiekszajZnaki)
                {
                    zawartosc = zawartosc.ToUpperInvariant();
                    oczekiwana = oczekiwana.ToUpperInvariant();
                }

                bool pasuje = regula.SposobPorownania == SposobPorownaniaZawartosciWPunktacji.Rowne
                    ? string.Equals(zawartosc, oczekiwana, StringComparison.Ordinal)
                    : zawartosc.IndexOf(oczekiwana, StringComparison.Ordinal) >= 0;
                if (pasuje)
                {
                    suma += regula.LiczbaPunktow;
                }
            }
            return suma;
        }
    }
}
