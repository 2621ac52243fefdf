/*
 * Builds a Poczta Polska parcel-service request object from one Sello parcel record and its
 * conversion settings. Go fills the fields in a fixed sequence: identifier, payer, 24 or 48 term,
 * mass, declared value, optional cash-on-delivery, optional insurance, description, address and,
 * if enabled, a pickup office. Private helpers compute the value, insurance amount,
 * cash-on-delivery title and description from the same settings object, while the address and
 * office lookup come from KonwerteryPocztyCommon. Money sent as integers is multiplied by 100 and
 * truncated, while insurance stays a decimal.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;
using ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public static class PaczkaDoUslugaPaczkowa
    {
        /// <summary>
        /// Returns a new object on each call. konto is read only when there is cash on delivery and
        /// the settings hold no non-blank bank number, and punktyPoczty is used only when pickup
        /// search is enabled.
        /// </summary>
        public static UslugaPaczkowaType Go(RekordPaczkiSello paczka, PaczkaDoUslugaPaczkowaUstawienia ustawienia, bool czyPaczka24, 
            IPocztaWyszukiwaniePlacowek punktyPoczty, KontoPocztyPolskiej konto)
        {
            UslugaPaczkowaType up = new UslugaPaczkowaType();


            // A fresh random GUID is made on every call, so converting the same parcel twice gives
            // different identifiers.
            up.guid = System.Guid.NewGuid().ToString(); //wygenerowac
            up.uiszczaOplate = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.UiszczaOplateType.NADAWCA; // 1 - nadawca (2) -  odbierający
            up.termin = czyPaczka24 ? DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType.PACZKA_24 : DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.TerminPaczkowaType.PACZKA_48;
            // The Sello weight is used only when enabled and positive, so a zero weight falls
            // through to the default branch. Example: 1.2345 times 1000 truncates to 1234.
            if (ustawienia.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                up.masa = (int)(paczka.WagaTowaru * 1000);
                up.masaSpecified = true; //zeby cos zostalo wpisane
            }
            else
            {
                if (ustawienia.UstawiajWageDomyslna)
                {
                    // The default is copied as it stands, without the times-1000 scaling applied
                    // to the Sello weight.
                    up.masa = ustawienia.DomyslnaWaga;
                    up.masaSpecified = true; //zeby cos zostalo wpisane
                }
                else
                {
                    // Marks the mass as not given; masa itself is not assigned on this path.
                    up.masaSpecified = false;
                }
            }

            up.wartosc = GetWartosc(paczka, ustawienia);

            // Example: 49.999 times 100 truncates to 4999. Amounts under 0.01 become 0, so no
            // cash-on-delivery block is built.
            int poprWartosc = (int)(paczka.KwotaPobrania * 100);
            if (poprWartosc > 0)
            {
                up.pobranie = new PobranieType();
                up.pobranie.kwotaPobrania = poprWartosc;
                // A non-blank account number in the settings takes precedence over the account's
                // own number.
                up.pobranie.nrb = !string.IsNullOrWhiteSpace(ustawienia.NumerKontaBankowego) ? ustawienia.NumerKontaBankowego: konto.NumerRachunkuBankowego;
                up.pobranie.sposobPobrania = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
                up.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = ustawienia.SprawdzanieZawartosciPrzezOdbiorce;
                up.pobranie.tytulem = GetTytulPobrania(paczka, ustawienia);
            }
            else
            {
                up.pobranie = null;
            }

            // An insurance block is built only for a positive amount, and the amount is passed as
            // a decimal, not scaled like value or cash on delivery.
            decimal kwotaUbezp = GetkwotaUbezpieczenia(paczka, ustawienia);
            if (kwotaUbezp > 0)
            {
                up.ubezpieczenie = new UbezpieczenieType();
                up.ubezpieczenie.rodzaj = ustawienia.RodzajUbezpieczenia;
                up.ubezpieczenie.kwota = kwotaUbezp;
            }
            else
            {
                up.ubezpieczenie = null;
            }

            //=========
            //ustawienie jaki ma być opis
            up.opis = GetOpis(paczka, ustawienia);

            //=========
            //adres
            up.adres = KonwerteryPocztyCommon.GetAdres(paczka); //pobieranie adresu z paczki

            //=========
            //punkt odbioru
            if (ustawienia.SzukajPunktuOdbioru)
            {
                // Items is assigned only when an office is found; otherwise this method leaves it
                // unset.
                PlacowkaOdbioruPrzesylkiPoczty wybrana = KonwerteryPocztyCommon.SprawdzWybierzPlacowkeZPaczki(paczka, punktyPoczty);
                if (wybrana != null)
                {
                    up.Items = new object[] { new UrzadWydaniaEPrzesylkiType(wybrana.Placowka) };
                }
            }

            return up;
        }

        /// <summary>
        /// Returns the declared value times 100 as an int. The default is divided by 100 and
        /// multiplied back, so 2500 stays 2500. Example: transaction value 80.00, cash on delivery
        /// 95.50 and raising enabled give 9550.
        /// </summary>
        private static int GetWartosc(RekordPaczkiSello paczka, PaczkaDoUslugaPaczkowaUstawienia set)
        {
            decimal wartosc = set.WartoscZWartosciTransakcji ? paczka.WartoscTransakcji : set.DomyslnaWartoscPaczki / 100M;

            if (set.ZwiekszajWartoscDoKwotyPobrania && paczka.KwotaPobrania > wartosc)
            {
                wartosc = paczka.KwotaPobrania;
            }

            return (int)(wartosc * 100);

        }

        /// <summary>
        /// Takes the first enabled source in the order Sello insurance, transaction value, default,
        /// and uses 0 when none is enabled. The raise to the cash-on-delivery amount applies
        /// whatever the source, so 120 due against insurance of 100 returns 120.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(RekordPaczkiSello paczka, PaczkaDoUslugaPaczkowaUstawienia set)
        {
            decimal kwotaUbezp = 0;
            if (set.UbezpieczenieZSello)
            {
                kwotaUbezp = paczka.KwotaUbezpieczenia;
            }
            else
            {
                if (set.UbezpieczenieZWartosciTransakcji)
                {
                    kwotaUbezp = paczka.WartoscTransakcji;
                }
                else
                {
                    if (set.UbezpieczenieDomyslne)
                    {
                        kwotaUbezp = set.DomyslnaKwotaUbezpieczenia;
                    }
                }
            }

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && paczka.KwotaPobrania > kwotaUbezp)
            {
                kwotaUbezp = paczka.KwotaPobrania;
            }

            return kwotaUbezp;
        }

        /// <summary>
        /// The fixed title text is always added first, even when blank, then the parcel symbol if
        /// enabled.
        /// </summary>
        private static string GetTytulPobrania(RekordPaczkiSello paczka, PaczkaDoUslugaPaczkowaUstawienia set)
        {
            List<string> skladanie = new List<string>();

            skladanie.Add(set.StalyTekstTytulu);

            if (set.DodajSymbolPaczkiDoTytulu)
            {
                skladanie.Add(paczka.SymbolPaczki);
            }
            return Laczenie.ZlaczStringi(skladanie, " ; ");
        }

        /// <summary>
        /// Parts are appended in a fixed order, and only the constant text is skipped when blank.
        /// Product symbols are joined internally with ";" before everything is joined with " ; ".
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, PaczkaDoUslugaPaczkowaUstawienia set)
        {
            List<string> skladanie = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) skladanie.Add(set.StalyOpisZawartosci);

            if (set.DodajSymbolPaczkiDoOpisu) skladanie.Add(paczka.SymbolPaczki);

            if (set.DodajNrKoncowy) skladanie.Add(paczka.NumerParagonu);

            if (set.DodajNickKupujacegoDoOpisu) skladanie.Add(paczka.NickKupujacego);

            if (set.DodajNumerAukcjiDoOpisu) skladanie.Add(paczka.NumerAukcji);

            if (set.DodajNazweAukcjiDoOpisu) skladanie.Add(paczka.TytulAukcji);

            if (set.DodajSymboleTowarow) skladanie.Add(MODEL.SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));

            return Laczenie.ZlaczStringi(skladanie, " ; ");

        }
    }
}
