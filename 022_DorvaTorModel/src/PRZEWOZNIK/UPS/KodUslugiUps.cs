/*
 * Holds UPS service codes with their descriptions and decides which codes a shipment may use. Two
 * fixed catalogs exist, one for courier shipments and one for Access Point shipments. The public
 * methods pick the catalog and the mapping list by MetodaEksportuEnum, and throw
 * InvalidOperationException for any other method. Filtering, verification and default selection
 * all use the same lookup order: first the entries whose KodKraju equals the country, then the
 * entries with an empty KodKraju as a fallback group. For filtering and verification, a null or
 * empty mapping list means no restriction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [Serializable]
    public class KodUslugiUps : INotifyPropertyChanged
    {
        public KodUslugiUps()
        {
        }

        /// <summary>
        /// Assigns through the properties, so each value passes the change check; a fresh instance
        /// has no subscribers, so nothing reaches listeners here.
        /// </summary>
        public KodUslugiUps(string kod, string opis)
        {
            Kod = kod;
            Opis = opis;
        }

        public string Kod
        {
            get { return this.kod; }
            set
            {
                // Ordinal comparison: a value differing only in case counts as a change and
                // notifies, while an identical value returns silently.
                if (string.Equals(this.kod, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.kod = value;
                OnPropertyChanged(jq.Kod);
            }
        }

        public string Opis
        {
            get { return this.opis; }
            set
            {
                if (string.Equals(this.opis, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.opis = value;
                OnPropertyChanged(jq.Opis);
            }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may modify it without affecting other
        /// callers; WyznaczDozwoloneUslugi keeps this order in its result.
        /// </summary>
        public static List<KodUslugiUps> GetDostepneKody()
        {
            return new List<KodUslugiUps>
            {
                new KodUslugiUps("01", "Next Day Air"),
                new KodUslugiUps("02", "2nd Day Air"),
                new KodUslugiUps("03", "Ground"),
                new KodUslugiUps("07", "Express"),
                new KodUslugiUps("08", "Expedited"),
                new KodUslugiUps("11", "UPS Standard"),
                new KodUslugiUps("12", "3 Day Select"),
                new KodUslugiUps("13", "Next Day Air Saver"),
                new KodUslugiUps("14", "Next Day Air Early AM"),
                new KodUslugiUps("54", "Express Plus"),
                new KodUslugiUps("59", "2nd Day Air A.M."),
                new KodUslugiUps("65", "UPS Saver"),
                new KodUslugiUps("82", "UPS Today Standard"),
                new KodUslugiUps("83", "UPS Today Dedicated Courier"),
                new KodUslugiUps("84", "UPS Today Intercity"),
                new KodUslugiUps("85", "UPS Today Express"),
                new KodUslugiUps("86", "UPS Today Express Saver")
            };
        }

        /// <summary>
        /// Shares codes 11 and 65 with the courier catalog, with a different description for 65;
        /// code 70 appears only here.
        /// </summary>
        public static List<KodUslugiUps> GetDostepneKodyAccessPoint()
        {
            return new List<KodUslugiUps>
            {
                new KodUslugiUps("11", "UPS Standard"),
                new KodUslugiUps("65", "UPS Express Saver"),
                new KodUslugiUps("70", "UPS Access Point Economy")
            };
        }

        /// <summary>
        /// Filters the catalog by the mapping and keeps catalog order, dropping mapped codes absent
        /// from the catalog. Example: mappings (DE,11), (DE,65), (empty,07) give 11 and 65 for DE
        /// and 07 for FR; with no entry for the country and none with an empty country, the result
        /// is empty.
        /// </summary>
        private static List<KodUslugiUps> WyznaczDozwoloneUslugi(string kodKraju,
            List<UslugaNaKraj> zmapowaneUslugi, List<KodUslugiUps> wszysktieUslugi)
        {
            // No mapping at all means no restriction, and the catalog list passed in is returned
            // as is.
            if (zmapowaneUslugi == null || !zmapowaneUslugi.Any())
            {
                return wszysktieUslugi;
            }

            var wpisyDlaKraju = zmapowaneUslugi.Where(x => x.KodKraju == kodKraju).ToList();

            if (wpisyDlaKraju.Any())
            {
                //bierzemy tylko te, które są określone jako dopuszczalne dla kraju
                var kodyDozwolonychUslug = wpisyDlaKraju.Select(x => x.KodUslugi).Distinct().ToList();

                return wszysktieUslugi.Where(x => kodyDozwolonychUslug.Contains(x.Kod)).ToList();
            }

            //UGLY! sprawdzamy czy to jest jakis kraj z grupy OTHERS
            var mozliweKodyUslugDlaPozostalychKrajow =
                zmapowaneUslugi.Where(x => string.IsNullOrEmpty(x.KodKraju)).Select(x => x.KodUslugi).Distinct().ToList();
            // Reached only when mappings exist but none name this country; entries with null or
            // empty KodKraju serve as the group for all other countries.
            return wszysktieUslugi.Where(x => mozliweKodyUslugDlaPozostalychKrajow.Contains(x.Kod)).ToList();
        }

        /// <summary>
        /// Wyznacz oferowane usługi dla przekazanego parametru <paramref name="kodKrajuOdbiorcy"/> na podstawie zmapwoanych usług zdefiniowanych przez usera.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public static List<KodUslugiUps> WyznaczDozwoloneUsugi(MetodaEksportuEnum metoda, string kodKrajuOdbiorcy,
            List<UslugaNaKraj> zmapowaneUslugiKurierskie, List<UslugaNaKraj> zmapowaneUslugiAccessPoint)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.Ups:
                    return WyznaczDozwoloneUslugi(kodKrajuOdbiorcy, zmapowaneUslugiKurierskie, GetDostepneKody());

                case MetodaEksportuEnum.UpsAccessPoint:
                    return WyznaczDozwoloneUslugi(kodKrajuOdbiorcy, zmapowaneUslugiAccessPoint,
                        GetDostepneKodyAccessPoint());

                default:
                    throw new InvalidOperationException(
                        $"Brak możliwości wyznaczania usług UPS dla metody: {metoda}");
            }
        }


        /// <summary>
        /// 
        /// Funkcja weryfikuje czy ORyginalny kod usługi przysłany z interfejsu API należy do usług dozwolonych
        /// 
        /// Jeżeli NIE, to zwraca false.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public static bool Weryfikuj(MetodaEksportuEnum metoda, string kodKraju, string wybranaUsluga,
            List<UslugaNaKraj> dozwoloneUslugiKurierskie, List<UslugaNaKraj> dozwoloneUslugiAccessPoint)
        {
            // Every service passes when both lists are non-null and empty. If just the chosen
            // method's list is null or empty, every service passes below as well.
            if (dozwoloneUslugiKurierskie != null && !dozwoloneUslugiKurierskie.Any() && dozwoloneUslugiAccessPoint != null && !dozwoloneUslugiAccessPoint.Any())
            {
                return true;
            }

            // Only the list for the chosen method is checked; the other list matters only in the
            // combined early return above.
            switch (metoda)
            {
                case MetodaEksportuEnum.Ups:
                    return WeryfikujCzyDozwolona(wybranaUsluga, kodKraju, dozwoloneUslugiKurierskie);

                case MetodaEksportuEnum.UpsAccessPoint:
                    return WeryfikujCzyDozwolona(wybranaUsluga, kodKraju, dozwoloneUslugiAccessPoint);

                default:
                    throw new InvalidOperationException(string.Format("Brak mechanizmu weryfikacji dozwolonych usług UPS dla metody: {0}", metoda));
            }
        }

        /// <summary>
        /// Example: with entries (DE,11) and (empty,65), service 11 for DE passes and 65 for DE
        /// fails because DE has its own entries, while 65 for FR passes through the fallback group.
        /// Code matching is exact, case-sensitive string equality.
        /// </summary>
        private static bool WeryfikujCzyDozwolona(string wybranaUsluga, string kodKraju,
            List<UslugaNaKraj> dozwoloneUslugi)
        {
            // With nothing configured nothing is restricted, so any wybranaUsluga passes, even
            // null.
            if (dozwoloneUslugi == null || !dozwoloneUslugi.Any())
            {
                return true;
            }

            //wyłuskaj te które są przypisane dla kraju
            var uslugiDlaKraju = dozwoloneUslugi.Where(x => x.KodKraju == kodKraju).Select(x => x.KodUslugi).Distinct().ToList();

            //jeżeli dla kraju są określone usługi, to weryfikujemy na nich
            if (uslugiDlaKraju.Any())
            {
                return uslugiDlaKraju.Contains(wybranaUsluga);
            }

            //NIE-OPTYMALNIE: poniżej próba wyłuskania których wartości zostały przypisane do krajów z puli Others
            var uslugiDlaPozostalychKrajow = dozwoloneUslugi.Where(x => string.IsNullOrEmpty(x.KodKraju)).Select(x => x.KodUslugi)
                   .Distinct().ToList();
            // False when the country has no entries and the fallback group lacks the code or is
            // empty.
            return uslugiDlaPozostalychKrajow.Contains(wybranaUsluga);

        }

        /// <summary>
        /// Wyznacz domyślną uslugę UPS.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public static string GetDomyslna(MetodaEksportuEnum metoda, string kodKraju,
            List<UslugaNaKraj> uslugiKurierskie, List<UslugaNaKraj> uslugiAccessPoint)
        {
            // Returns a single code string, and unlike filtering and verification it has no
            // shortcut for an empty mapping.
            switch (metoda)
            {
                case MetodaEksportuEnum.Ups:
                    return GetDomyslna(kodKraju, uslugiKurierskie);

                case MetodaEksportuEnum.UpsAccessPoint:
                    return GetDomyslna(kodKraju, uslugiAccessPoint);

                default:
                    throw new InvalidOperationException(string.Format("Brak mechanizmnu wyznaczania domyślnej usługi UPS dla metody: {0}", metoda));
            }
        }

        /// <summary>
        /// Takes the country's own entries if any exist, otherwise the fallback group; the fallback
        /// is not tried when the country has entries, even if those yield an empty string. Expects
        /// dozwoloneUslugi to be non-null.
        /// </summary>
        private static string GetDomyslna(string kodKraju, List<UslugaNaKraj> dozwoloneUslugi)
        {
            var uslugiDlaKraju = dozwoloneUslugi.Where(x => x.KodKraju == kodKraju).Distinct().ToList();

            if (uslugiDlaKraju.Any())
            {
                //bierzemy pierwszą z oznaczona jako domyslna - jeżeli jest to super,
                //jeżeli nie, to jeżeli jest tylko jedna to bierzemy ją
                return GetDomyslnaAlboJedynaAlboPusta(uslugiDlaKraju);
            }

            //UGLY! sprawdzamy czy to jest jakis kraj z grupy OTHERS
            var uslugiDlaPozostalychKrajow = dozwoloneUslugi.Where(x => string.IsNullOrEmpty(x.KodKraju))
                .ToList();
            if (uslugiDlaPozostalychKrajow.Any())
            {
                //bierzemy pierwszą z oznaczona jako domyslna - jeżeli jest to super,
                //jeżeli nie, to jeżeli jest tylko jedna to bierzemy ją
                return GetDomyslnaAlboJedynaAlboPusta(uslugiDlaPozostalychKrajow);
            }

            //nie ma mapowań usług na grupy krajów
            return string.Empty;
        }

        /// <summary>
        /// Example: entries 11 and 65 with 65 flagged CzyDomyslna give 65; one unflagged entry 11
        /// gives 11; two unflagged entries give an empty string. Among several flagged entries the
        /// first in list order wins.
        /// </summary>
        private static string GetDomyslnaAlboJedynaAlboPusta(List<UslugaNaKraj> uslugiDlaKraju)
        {
            var domyslna = uslugiDlaKraju.FirstOrDefault(x => x.CzyDomyslna);
            if (domyslna != null)
            {
                return domyslna.KodUslugi;
            }

            if (uslugiDlaKraju.Count == 1)
            {
                return uslugiDlaKraju[0].KodUslugi;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks only the courier catalog, so the Access Point code 70 gives false.
        /// </summary>
        public static bool CzyKodIstnieje(string sprawdzanyKodUslugi)
        {
            var wszystkie = GetDostepneKody();
            var wszystkieKody = wszystkie.Select(x => x.Kod).ToList();
            return wszystkieKody.Contains(sprawdzanyKodUslugi);
        }

        /// <summary>
        /// Handlers are left out of serialization, so subscribers are not written out and the event
        /// has no handlers after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means a handler removed after the null check cannot cause a null
            // invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private string kod;
        private string opis;
    }
}
