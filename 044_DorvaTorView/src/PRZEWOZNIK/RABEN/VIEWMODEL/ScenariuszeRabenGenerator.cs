/*
 * Fills a ListRaben shipment with fixed sample data chosen by a ScenariuszRaben value. Uzupelnij
 * sends each case to one private helper. Each helper writes references, shipment kind, product
 * type, services, partner addresses and packages directly onto the object passed in. Fields a
 * helper does not assign keep whatever the caller set, and packages are appended, so calling twice
 * on the same list accumulates packages. All helpers dereference Podpaczki, and all except the
 * test one dereference Uslugi, so both must be non-null beforehand. The service flags set here are
 * the ones WybraneUslugiRabenHelper.GetLista reads.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL
{
    public class ScenariuszeRabenGenerator
    {
        /// <summary>
        /// Works by mutating members of list; no helper assigns a new object to the ref parameter
        /// itself.
        /// </summary>
        public static void Uzupelnij(ref ListRaben list, ScenariuszRaben scenariusz)
        {
            // There is no default branch, so a ScenariuszRaben value without a case leaves list
            // untouched and raises no error.
            switch (scenariusz)
            {
                case ScenariuszRaben.Test:
                    UzupelnijTest(ref list);
                    break;

                case ScenariuszRaben.Scenariusz01:
                    Uzupelnij01(ref list);
                    break;

                case ScenariuszRaben.Scenariusz02:
                    Uzupelnij02(ref list);
                    break;

                case ScenariuszRaben.Scenariusz03:
                    Uzupelnij03(ref list);
                    break;

                case ScenariuszRaben.Scenariusz04:
                    Uzupelnij04(ref list);
                    break;

                case ScenariuszRaben.Scenariusz05:
                    Uzupelnij05(ref list);
                    break;

                case ScenariuszRaben.Scenariusz06:
                    Uzupelnij06(ref list);
                    break;
            }
        }

        /// <summary>
        /// Only this helper sets IdentyfikatorKomunikatu, NumerFaktury and InstrukcjePodjecia.
        /// Unlike scenarios 01–06, it leaves RodzajPrzesylki, TypProduktu and every Uslugi field as
        /// the caller had them.
        /// </summary>
        static void UzupelnijTest(ref ListRaben list)
        {
            // A new GUID on every call gives each test fill a distinct message identifier.
            list.IdentyfikatorKomunikatu = Guid.NewGuid().ToString();
            // HH is the 24-hour clock and yyy is the year with at least three digits. A call at
            // 14:05 therefore produces "FS1405" followed by the full year, two-digit month and
            // two-digit day.
            list.ReferencjaPrzesylkii = string.Format("FS{0:HHmm}{1:yyyMMdd}", DateTime.Now, DateTime.Now);
            list.InstrukcjaTransportu = "uwagi do transportu";
            list.InstrukcjePodjecia = "Uwagi do podjęcia";
            // Several document numbers are packed into one string separated by semicolons; the
            // scenarios below use the same convention for NumerWZ and NumerZamowieniaOdbiorcy.
            list.NumerFaktury = "FS100;FS101";
            list.NumerWZ = "WZ100;WZ101";
            list.NumerZamowieniaOdbiorcy = "ZO100;ZO101";
            list.RodzajZabezpieczen = "folia + taśma firmowa";

            // Each call creates new partner objects, replacing any Odbiorca or AdresRozladunku the
            // caller had set.
            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozladunek",
                OsobaKontaktowa = "Nowak rozladunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-840",
                Miasto = "Warszawa",
                Adres = "Przykładowa 2"
            };

            // A single 120×80×100 package of 350 is appended to whatever Podpaczki already holds.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                // waga 
                Waga = (decimal)350,

                // wymiary
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 100,

                Opis = "Opis testowy",
                KodOpakowania = "ep",        // "2" kod EUROPAKIET
                TypTowaru = "neam",          // "fo14" FOOD,  "neam" NON EDIBLE AMBIENT, "foam" FOOD AMBIENT, "foro" FOOD  RECEIPIANT' S OWN, "faro" FOOD AMBIENT  RECEIPIANT'S OWN
                WartoscWaluta = "PLN",
                MiejscPaletowych = 1,
                LiczbaJednostekTransportowych = 1
            });
        }

        #region Zmapowane Scenariusze z certyfikacyjnej bazy Raben
        /// <summary>
        /// Sets the two return flags; GetLista would then list "[2] Zwrot dokumentów ROD" before
        /// "[1] Zwrot palet ROP".
        /// </summary>
        static void Uzupelnij01(ref ListRaben list)
        {
            // The SCENARIUSZ01_ prefix marks which scenario produced the reference, and
            // GetBezPrzerw supplies the rest.
            list.ReferencjaPrzesylkii = "SCENARIUSZ01_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.PrzesylkaKrajowa;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            list.Uslugi.ZwrotPaletRop = true;
            list.Uslugi.ZwrotDokumentowRod = true;
            list.InstrukcjaTransportu = "Nie piętrować";
            list.RodzajZabezpieczen = "folia + taśma";
            list.NumerWZ = "123456";
            list.NumerZamowieniaOdbiorcy = "66666";

            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozladunek",
                OsobaKontaktowa = "Nowak rozladunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-840",
                Miasto = "Warszawa",
                Adres = "Przykładowa 2"
            };

            // One package entry stands for 2 transport units on 2 pallet places, with 2 returnable
            // packagings.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                Waga = (decimal)350.0,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 125,
                Opis = "art.budowlane",
                KodOpakowania = "ep",
                TypTowaru = "neam",
                WartoscWaluta = "PLN",
                MiejscPaletowych = 2,
                LiczbaJednostekTransportowych = 2,
                LiczbaOpakowanZwrotnych = 2
            });
        }

        /// <summary>
        /// The first scenario with a collection amount and a NextDay option, and the first to
        /// append two packages.
        /// </summary>
        static void Uzupelnij02(ref ListRaben list)
        {
            list.ReferencjaPrzesylkii = "SCENARIUSZ02_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.PrzesylkaKrajowa;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            list.Uslugi.ZwrotDokumentowRod = true;
            // The amount and its currency are set as a pair; scenario 03 repeats the pattern with
            // 125.55 EUR.
            list.Uslugi.KwotaPobrania = (decimal)125.0;
            list.Uslugi.KwotaPobraniaWaluta = "PLN";
            // NextDay is assigned before UstawGodzineNd is called. Scenarios 03, 05 and 06 keep
            // the same pattern: set the service value, then call the matching Ustaw method.
            list.Uslugi.NextDay = UslugaNdRaben.ND14;
            list.UstawGodzineNd();
            // Two instructions in one string, split by a semicolon.
            list.InstrukcjaTransportu = "Dostawa autem z windą;Nie piętrować";
            list.RodzajZabezpieczen = "folia";
            list.NumerWZ = "123456;2342424";
            list.NumerZamowieniaOdbiorcy = "66666;77777";

            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozladunek",
                OsobaKontaktowa = "Nowak rozladunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-840",
                Miasto = "Warszawa",
                Adres = "Przykładowa 2"
            };

            // The double literal is cast to decimal and stored as 566.66.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                Waga = (decimal)566.66,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 163,
                Opis = "art. dekoracyjne",
                KodOpakowania = "ep",
                TypTowaru = "foam",
                WartoscWaluta = "PLN",
                MiejscPaletowych = 3,
                LiczbaJednostekTransportowych = 3,
                LiczbaOpakowanZwrotnych = 0
            });

            // The second package has a fractional MiejscPaletowych of 0.5, so this shipment totals
            // 3 + 0.5 = 3.5 pallet places and 566.66 + 90 = 656.66 weight. LiczbaOpakowanZwrotnych
            // is not set here, so it keeps its default.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                TypTowaru = "foam",
                LiczbaJednostekTransportowych = 1,
                KodOpakowania = "ds",
                Waga = 90,
                Dlugosc = 60,
                Szerokosc = 80,
                Wysokosc = 125,
                MiejscPaletowych = (decimal)0.5,
                Opis = "art. spożywcze",
                WartoscWaluta = "PLN"
            });
        }

        /// <summary>
        /// Sends a PL recipient's goods to a DE unloading address under TransportNarodowy.
        /// </summary>
        static void Uzupelnij03(ref ListRaben list)
        {
            list.ReferencjaPrzesylkii = "SCENARIUSZ03_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.TransportNarodowy;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            // DAP Incoterms here, and EXW in scenario 04; the other helpers leave Incoterms as the
            // caller set it.
            list.Incoterms = "DAP";
            list.Uslugi.ZwrotDokumentowRod = true;
            list.Uslugi.KwotaPobrania = (decimal)125.55;
            list.Uslugi.KwotaPobraniaWaluta = "EUR";

            // ND18 paired with UstawGodzineNd. GetLista would show "[9] ND (ND18)" next to the ROD
            // and CALL labels, with CALL coming after ROD.
            list.Uslugi.NextDay = UslugaNdRaben.ND18;
            list.UstawGodzineNd();

            list.Uslugi.AwizacjaTelefonicznaCall = true;
            list.InstrukcjaTransportu = "Dostawa autem z windą";
            list.RodzajZabezpieczen = "folia barwna";
            list.NumerWZ = "123456;35354235";
            list.NumerZamowieniaOdbiorcy = "5555;565565";

            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            // The recipient keeps a PL address while unloading is in DE, so the two partners
            // differ in country.
            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozladunek",
                OsobaKontaktowa = "Nowak rozladunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "DE",
                KodPocztowy = "11011",
                Miasto = "Berlin",
                Adres = "Reichstag Platz der Republik 1"
            };

            // WartoscWaluta is EUR, matching the collection currency of this scenario.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                TypTowaru = "neam",
                LiczbaJednostekTransportowych = 3,
                KodOpakowania = "pa",
                Waga = 300,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 104,
                MiejscPaletowych = 3,
                Opis = "art. Ogrodnicze",
                WartoscWaluta = "EUR"
            });
        }

        /// <summary>
        /// Only this scenario sets AdresZaladunku, with loading in DE and unloading in PL.
        /// </summary>
        static void Uzupelnij04(ref ListRaben list)
        {
            list.ReferencjaPrzesylkii = "SCENARIUSZ04_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.TransportNarodowy;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresZaladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Załadunek",
                OsobaKontaktowa = "Nowak Załadunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "DE",
                KodPocztowy = "11011",
                Miasto = "Berlin",
                Adres = "Reichstag Platz der Republik 1"
            };
            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozładunek",
                OsobaKontaktowa = "Nowak Rozładunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "15-333",
                Miasto = "Białystok",
                Adres = "Próbna 3"
            };

            //FIX
            list.Incoterms = "EXW";
            // This FIX scenario sets the delivery window by hand instead of calling
            // UstawGodzinyFix as scenario 05 does. DateTime.Today is midnight, so Start is 11:00
            // and Koniec is 12:00 on the following day, whatever the current time.
            list.Uslugi.DoreczenieOGodzinieFix = UslugaFixRaben.FIX13;
            list.PlanowaneDoreczenieStart = DateTime.Today.AddDays(1).AddHours(11);
            list.PlanowaneDoreczenieKoniec = DateTime.Today.AddDays(1).AddHours(12);

            list.InstrukcjaTransportu = "Dokumenty w przyldze";
            list.RodzajZabezpieczen = "folia + taśma ";
            list.NumerWZ = "Wz2020/1289";
            list.NumerZamowieniaOdbiorcy = "2020612797";

            // Three transport units on 3 pallet places, weighing 633.33 in total.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                TypTowaru = "neam",
                LiczbaJednostekTransportowych = 3,
                KodOpakowania = "ep",
                Waga = (decimal)633.33,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 94,
                MiejscPaletowych = 3,
                Opis = "art.biurowe",
                WartoscWaluta = "PLN"
            });
        }

        /// <summary>
        /// Combines ROD, FIX16 and ROP on one domestic shipment, in the order the three marker
        /// comments list them.
        /// </summary>
        static void Uzupelnij05(ref ListRaben list)
        {

            list.ReferencjaPrzesylkii = "SCENARIUSZ05_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.PrzesylkaKrajowa;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozładunek",
                OsobaKontaktowa = "Nowak Rozładunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "15-333",
                Miasto = "Białystok",
                Adres = "Próbna 3"
            };
            //ZDi
            //ROP
            //FIX

            list.Uslugi.ZwrotDokumentowRod = true;
            // The FIX value is set first and UstawGodzinyFix is called after it. No explicit
            // window is written here, unlike scenario 04.
            list.Uslugi.DoreczenieOGodzinieFix = UslugaFixRaben.FIX16;
            list.UstawGodzinyFix();
            // ROP is set after the FIX hours. GetLista would order the labels [2], [1], [10]
            // regardless of that.
            list.Uslugi.ZwrotPaletRop = true;
            list.InstrukcjaTransportu = "Nie piętrować !!!";
            list.RodzajZabezpieczen = "folia";
            list.NumerWZ = "123456;2342424";
            list.NumerZamowieniaOdbiorcy = "4363636";

            // The largest sample load: 20 units on 20 pallet places with 40 returnable packagings
            // and weight 850, typed fo14.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                TypTowaru = "fo14",
                LiczbaJednostekTransportowych = 20,
                KodOpakowania = "ep",
                Waga = 850,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 195,
                MiejscPaletowych = 20,
                LiczbaOpakowanZwrotnych = 40,
                Opis = "Napoje owocowe",
                WartoscWaluta = "PLN"
            });
        }

        /// <summary>
        /// Uses the HMD option on a domestic shipment with a single package.
        /// </summary>
        static void Uzupelnij06(ref ListRaben list)
        {
            list.ReferencjaPrzesylkii = "SCENARIUSZ06_" + DateTimeUtilsStd.GetBezPrzerw();
            list.RodzajPrzesylki = RodzajPrzesylkiRaben.PrzesylkaKrajowa;
            list.TypProduktu = TypProduktuRaben.StandardGr;
            list.Odbiorca = new PartnerRaben
            {
                Nazwa = "Firma Testowa odbiorca",
                OsobaKontaktowa = "Nowak odbiorca",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "01-485",
                Miasto = "Warszawa",
                Adres = "Testowa 1"
            };

            list.AdresRozladunku = new PartnerRaben
            {
                Nazwa = "Firma Testowa Rozładunek",
                OsobaKontaktowa = "Nowak Rozładunek",
                Telefon = "500000000",
                Email = "biuro@firma-testowa.example",
                KodKraju = "PL",
                KodPocztowy = "15-333",
                Miasto = "Białystok",
                Adres = "Próbna 3"
            };

            // HMD18 is assigned before UstawGodzinyHmd is called. GetLista would produce "[8]
            // Doręczenie do osoby fizycznej HMD (HMD18)".
            list.Uslugi.DoreczenieDoPrywatnejHmd = UslugaHmdRaben.HMD18;
            list.UstawGodzinyHmd();
            list.InstrukcjaTransportu = "Nie piętrować !!!";
            list.RodzajZabezpieczen = "folia + taśma ";
            list.NumerWZ = "44444 ";
            list.NumerZamowieniaOdbiorcy = "66666";
            // One 120×80×156 package of 170 on one pallet place; no returnable packagings are set,
            // so that count keeps its default.
            list.Podpaczki.Add(new PodpaczkaRaben
            {
                TypTowaru = "neam",
                LiczbaJednostekTransportowych = 1,
                KodOpakowania = "pa",
                Waga = 170,
                Dlugosc = 120,
                Szerokosc = 80,
                Wysokosc = 156,
                MiejscPaletowych = 1,
                Opis = "Meble",
                WartoscWaluta = "PLN"
            });
        }
        #endregion
    }
}
