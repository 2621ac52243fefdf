using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;

namespace DorvaTor.ModelSTD.STATUSY
{
    /// <summary>
    /// Works out which stored source states still need a given status change passed to them. Only
    /// sources of this source kind and database name, and only handling records of this mechanism,
    /// are considered.
    /// </summary>
    public class WyznaczanieStatusowDoPrzekazaniaService
    {
        private MechanizmObslugiStatusu _mechanizm;
        private Zrodlo _rodzajZrodla;
        private string _nazwaBazy;

        public WyznaczanieStatusowDoPrzekazaniaService(MechanizmObslugiStatusu mechanizm, Zrodlo zrodlo, string nazwaBazy)
        {
            _mechanizm = mechanizm;
            _rodzajZrodla = zrodlo;
            _nazwaBazy = nazwaBazy;
        }

        /// <summary>
        /// Statuses are grouped by IdListu. A group whose shipment has no matching stored sources
        /// is skipped whole. A status is returned only if at least one of its shipment's sources
        /// has no handling record for that status id.
        /// </summary>
        public List<StatusDoObslugiDlaDokumentow> Wyznacz(ref DaneDoObslugiStatusow wszystkie)
        {
            List<StatusDoObsluzenia> wszystkieStatusyDoObsluzenia = wszystkie.Statusy;
            
            //nie ma statusów
            if (wszystkieStatusyDoObsluzenia == null || !wszystkieStatusyDoObsluzenia.Any())
            {
                // A null or empty status list yields an empty list, never null.
                return new List<StatusDoObslugiDlaDokumentow>();
            }
            
            //lista do zwrócenia
            var wynik = new List<StatusDoObslugiDlaDokumentow>();
            
            //lista wszystkich zródeł znajacych się w bazie
            var wszystkieZrodlaZapisane = wszystkie.Zrodla
                .Where(x => x.Dane.Rodzaj == _rodzajZrodla && x.Dane.NazwaBazy == _nazwaBazy)
                .ToList();

            //lista wszystkich statusów obsłużonych dla danego mechanizmu
            var wszystkieObsluzone = wszystkie.Obslugi
                .Where(x => x.Mechanizm == _mechanizm)
                .ToList();
            
            //dla każdego statusu od strony listu
            foreach (var statusyListu in wszystkie.Statusy.GroupBy(x => x.IdListu))
            {
                //lista zródeł dla danego listu - możliwe jest że w tej liście nie ma żadnych informacji
                var zrodlaDlaDanegoListu = wszystkieZrodlaZapisane.Where(x => x.IdListu == statusyListu.Key).ToList();

                //jeśli są jakieś dane dla listu
                if (zrodlaDlaDanegoListu.Any())
                {
                    //dla każdego statusu dla danego listu
                    foreach (var status in statusyListu)
                    {
                        //lista źródła do powiadamiania od strony statusu i bazy - i tutaj będą źródła bez wszystkich danych listu (nie wszystko znajdzie dopasowanie w ifie poniżej)
                        var stanZrodlUwzglednionaBaza = new List<ZapisaneDaneZrodla>();

                        //dla każdego zrodła od danego listu
                        foreach (var stanZrodla in zrodlaDlaDanegoListu)
                        {
                            //jeśli nie znajdziemy dla danego statusu i zrodła odpowiedniego wpisu w liście mechanizmów - to znaczy że należałoby go obsłużyć
                            if (!wszystkieObsluzone.Any(x => x.IdZmianyStatusu == status.Id && x.IdZrodloStan == stanZrodla.Id))
                            {
                                //dodanie stanu źródła do listy do obsłużenia - dane spełniające warunki podane do metody
                                stanZrodlUwzglednionaBaza.Add(stanZrodla);
                            }
                        }

                        //jeśli którykolwiek musi zostać obsłużony
                        if (stanZrodlUwzglednionaBaza.Any())
                        {
                            var noweDoDodania = new StatusDoObslugiDlaDokumentow();
                            noweDoDodania.Status = status;
                            // Each status gets its own list, so results never share a Zrodla list.
                            noweDoDodania.Zrodla = stanZrodlUwzglednionaBaza;

                            wynik.Add(noweDoDodania);
                        }
                    }
                }
            }

            // Order follows the first appearance of each IdListu, then the original status order
            // within it.
            return wynik;
        }
    }
}
