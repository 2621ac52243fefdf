/*
 * Holds the fixed catalogue of warehouse operations and filters it by stage and by enabled
 * features. Get builds all six definitions anew on each call, so every other method here works on
 * fresh instances, and changes a caller makes to a returned item do not reach later calls.
 * GetPrzed and GetPo split the catalogue by the PrzedZmiana and PoZmianie flags and can pass the
 * result through the private Odfiltruj. The internal Odfiltruj checks saved settings against the
 * same catalogue and against the running device. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    public class OperacjeMagazynowe
    {
        /// <summary>
        /// Only the first entry sets WykorzystujeUzytkownikow, so it is the only one the user
        /// feature flag can hide; entries that omit the flag leave it false. The first two run
        /// before the change and the last four after it.
        /// ZapytajOUzytkownikaModyfikujacegoIPrzypisanego, OtworzOknoRejestracjiStanuPozycji and
        /// WydrukListyMagazynowej are not available on collectors. WyslijPowiadomienie is the only
        /// one limited to single transactions.
        /// </summary>
        public static List<OperacjaMagazynowa> Get()
        {
            return new List<OperacjaMagazynowa>()
            {
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.ZapytajOUzytkownikaModyfikujacegoIPrzypisanego, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze,TypObslugiwanejTransakcji.Grupowe},PrzedZmiana = true, PoZmianie = false, WykorzystujeUzytkownikow=true,DostepnaNaKomputerach=true,DostepnaNaKolektorach=false},
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.OtworzOknoRejestracjiStanuPozycji, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze,TypObslugiwanejTransakcji.Grupowe},PrzedZmiana = true, PoZmianie = false,DostepnaNaKomputerach=true,DostepnaNaKolektorach=false},
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.WydrukListyMagazynowej, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze,TypObslugiwanejTransakcji.Grupowe},PrzedZmiana = false, PoZmianie = true, DostepnaNaKomputerach=true,DostepnaNaKolektorach=false},
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.WyslijPowiadomienie, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze},PrzedZmiana = false, PoZmianie = true,DostepnaNaKomputerach=true,DostepnaNaKolektorach=true},
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.WydrukWlasny, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze,TypObslugiwanejTransakcji.Grupowe}, PrzedZmiana = false, PoZmianie = true,DostepnaNaKomputerach=true,DostepnaNaKolektorach=true},
                new OperacjaMagazynowa(){Typ = TypOperacjiMagazynowej.RejestracjaListyMagazynowej, ObslugiwaneTransakcjie=new List<TypObslugiwanejTransakcji>(){TypObslugiwanejTransakcji.Pojedyncze,TypObslugiwanejTransakcji.Grupowe},PrzedZmiana = false, PoZmianie = true,DostepnaNaKomputerach=true,DostepnaNaKolektorach=true}
            };
        }

        /// <summary>
        /// Example with MagazynOperacjePoStatusie true and MagazynOperacjeZUzytkownikami false:
        /// GetPrzed() yields ZapytajOUzytkownikaModyfikujacegoIPrzypisanego and
        /// OtworzOknoRejestracjiStanuPozycji, Odfiltruj drops the first because it uses users, and
        /// one definition is left.
        /// </summary>
        public static List<OperacjaMagazynowa> GetPrzed(FunkcjeWWersjachMagazyn _funkcjeWWersjach)
        {
            return Odfiltruj(GetPrzed(), _funkcjeWWersjach);
        }

        public static List<OperacjaMagazynowa> GetPrzed()
        {
            return Get().Where(x => x.PrzedZmiana).ToList();
        }

        /// <summary>
        /// None of the four after-change definitions uses users, so all of them pass unless
        /// MagazynOperacjePoStatusie is false, which empties the list.
        /// </summary>
        public static List<OperacjaMagazynowa> GetPo(FunkcjeWWersjachMagazyn _funkcjeWWersjach)
        {
            return Odfiltruj(GetPo(), _funkcjeWWersjach);
        }

        public static List<OperacjaMagazynowa> GetPo()
        {
            return Get().Where(x => x.PoZmianie).ToList();
        }

        /// <summary>
        /// Builds a new list and leaves the input unchanged; when MagazynOperacjePoStatusie is
        /// false nothing passes, whatever the user flag says.
        /// </summary>
        private static List<OperacjaMagazynowa> Odfiltruj(List<OperacjaMagazynowa> operacje, FunkcjeWWersjachMagazyn funkcjeWWersjach)
        {
            List<OperacjaMagazynowa> operacjeOut = new List<OperacjaMagazynowa>();

            foreach (OperacjaMagazynowa operacja in operacje)
            {
                if (funkcjeWWersjach.MagazynOperacjePoStatusie)
                {
                    if (!operacja.WykorzystujeUzytkownikow || funkcjeWWersjach.MagazynOperacjeZUzytkownikami)//valrelio uzytkownicy to pokazujemy te ktore wykorzystuja uzytkownikow, valrelio nie to takze tylko bez uzytkownikow
                    {
                        operacjeOut.Add(operacja);
                    }
                }
            }
            
            return operacjeOut;
        }

        /// <summary>
        /// An unknown type yields an empty list rather than null, so callers can iterate without a
        /// check; for a known type the list comes from a freshly built definition.
        /// </summary>
        public static List<TypObslugiwanejTransakcji> GetRodzajeTransakcji(TypOperacjiMagazynowej typ)
        {
            OperacjaMagazynowa operacja = Get().FirstOrDefault(x => x.Typ == typ);

            if (operacja != null)
            {
                return operacja.ObslugiwaneTransakcjie;
            }

            return new List<TypObslugiwanejTransakcji>();
        }

        /// <summary>
        /// Returns null for a type that is not in the catalogue, unlike GetRodzajeTransakcji.
        /// </summary>
        public static OperacjaMagazynowa GetDefinicja(TypOperacjiMagazynowej typ)
        {
            return Get().FirstOrDefault(x => x.Typ == typ);
        }


        /// <summary>
        /// Validates saved settings against the catalogue, then keeps those meant for the given
        /// device. Configuration errors throw rather than being skipped. The availability checks
        /// run before the device checks, so a setting wrongly enabled for collectors throws even
        /// while filtering for a computer.
        /// </summary>
        internal static List<UstawienieOperacjiMagazynowejBase> Odfiltruj(List<UstawienieOperacjiMagazynowejBase> ustawienia, FunkcjeWWersjachMagazyn funkcjeWWersjach, UrzadzenieUruchamiajace urzadzenie)
        {
            if (ustawienia == null)
            {
                throw new ArgumentException("Brak podanego argumentu z ustawieniami ustawienia");
            }

            List<UstawienieOperacjiMagazynowejBase> ustawieniaOut = new List<UstawienieOperacjiMagazynowejBase>();

            // With the status feature off no setting is returned, but a null list still throws,
            // because that check comes first.
            if (!funkcjeWWersjach.MagazynOperacjePoStatusie)
            {
                return ustawieniaOut;
            }

            List<OperacjaMagazynowa> allOperacje = Get();

            foreach (UstawienieOperacjiMagazynowejBase ustawienie in ustawienia)
            {
                if (ustawienie == null)
                {
                    throw new Exception("Odczytane ustawienie wykonania operacji to null");
                }

                // Example: a WyslijPowiadomienie setting with CzyNaKolektorze true, filtered for
                // Kolektor, passes both availability checks and is not skipped. It is kept because
                // that operation does not use users. The same flag on an
                // OtworzOknoRejestracjiStanuPozycji setting throws at the collector check.
                OperacjaMagazynowa operacja = allOperacje.FirstOrDefault(x => x.Typ == ustawienie.Typ);

                if (operacja == null)
                {
                    throw new InvalidOperationException($"Nie udało się znaleźć operacji o typie: {ustawienie.Typ}");
                }

                if(!operacja.DostepnaNaKomputerach && ustawienie.CzyNaKomputerach)
                {
                    throw new InvalidOperationException($"Ustawienie {ustawienie.Typ} - {ustawienie.NazwaWlasna} nie może być uruchamiana na komputerach");
                }

                if (!operacja.DostepnaNaKolektorach && ustawienie.CzyNaKolektorze)
                {
                    throw new InvalidOperationException($"Ustawienie {ustawienie.Typ} - {ustawienie.NazwaWlasna} nie może być uruchamiana na kolektorach");
                }

                // An urzadzenie value other than Komputer or Kolektor passes both of these tests,
                // so such a setting goes on to the user check regardless of its device flags.
                if (urzadzenie == UrzadzenieUruchamiajace.Komputer && !ustawienie.CzyNaKomputerach)
                {
                    continue;
                }

                if (urzadzenie == UrzadzenieUruchamiajace.Kolektor && !ustawienie.CzyNaKolektorze)
                {
                    continue;
                }

                if (!operacja.WykorzystujeUzytkownikow || funkcjeWWersjach.MagazynOperacjeZUzytkownikami)//valrelio uzytkownicy to pokazujemy te ktore wykorzystuja uzytkownikow, valrelio nie to takze tylko bez uzytkownikow
                {
                    ustawieniaOut.Add(ustawienie);
                }
            }

            return ustawieniaOut;
        }

    }
}
