/*
 * Turns values read from a source, plus the settings of a Geis account, into one Geis shipment.
 * The export method picks the distribution channel (Cargo or Parcel), and any other method throws
 * before the record is filled. One SprawdzService is shared by the service and package helpers to
 * read carrier-specific fields. Recipient address and contact come straight from the source. A
 * missing package list is added to bledyPrzetwarzania instead of thrown, and the record is still
 * finished and returned.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.PARAMETRY;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListGeisEtykietaKonwerter
    {
        public static ListGeis GetList(OdczytaneParametryStaleZeZrodla parametry, KontoGeis konto, IZawartoscPola pola, ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania, MetodaEksportuEnum metoda)
        {
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);
            ListGeis ret = new ListGeis();


            // GeisCargo maps to the Cargo channel and Geis maps to Parcel. Any other value, for
            // example FedEx, reaches the throw below.
            if (metoda == MetodaEksportuEnum.GeisCargo)
                ret.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
            else if (metoda == MetodaEksportuEnum.Geis)
                ret.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
            else 
            {
                throw new Exception(string.Format("Nie da sie skonwertować metody {0} na {1}", metoda, nameof(ret.KanalDystrybucji)));
            }

	        ModelSTD.COMMON.DaneZrodla da = parametry.GetDaneZrodla();
                        ret.ZapiszDaneZrodla(da, parametry.DataImportu, konto);
            ret.MetodaEksportu = metoda;

            ret.InnyAdresNadawcy = konto.InneDaneNadawcy;
            // The account's sender data is used only when InneDaneNadawcy is set. Otherwise an
            // empty AdresGeis is assigned, so Nadawca is never left null here.
            ret.Nadawca = konto.InneDaneNadawcy ? DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(konto.DaneNadawcy) : new AdresGeis();
            ret.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            ret.KontaktOdbiorcy = GetKontaktOdbiorcy(parametry.Odbiorca);
            ret.Uslugi = GetUslugi(parametry.Parametry, sprawdz);
            // Without packages, Podpaczki keeps the default from a new ListGeis and an error is
            // recorded. The remaining fields are still filled.
            if (parametry.CzySaPaczki())
                ret.Podpaczki = GetPodpaczki(parametry.Paczki, sprawdz);
            else
                bledyPrzetwarzania.Add("Brak podanych danych o paczkach.");

            ret.DataOdbioru = sprawdz.WezDateTime(IdPolaPrzewoznika.GeisDataOdbioru);
            // Each conversion gets a new identifier: a GUID in the "N" format, written as 32 hex
            // digits without hyphens.
            ret.Guid = Guid.NewGuid().ToString("N").Replace("-", "");
            ret.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.GeisNumerReferencyjny);
            ret.NumerZewnetrzny = sprawdz.GetTekst(IdPolaPrzewoznika.GeisNumerZewnetrzny);
            ret.UwagiDlaOdbiorcy = sprawdz.GetTekst(IdPolaPrzewoznika.GeisUwagiDlaOdbiorcy);
            ret.UwagiDlaKierowcy = sprawdz.GetTekst(IdPolaPrzewoznika.GeisUwagiDlaKiierowcy);
            return ret;
        }

        /// <summary>
        /// Expands each source entry into Liczba sub-packages. An entry with Liczba below 1 yields
        /// none and, unlike the FedEx converter, adds no error. The list is indexed without a null
        /// check; GetList calls this only after CzySaPaczki.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(List<OdczytaneParametryPaczki> paczki, SprawdzService sprawdz)
        {
            List<PodpaczkaGeis> ret = new List<PodpaczkaGeis>();

            for (int i = 0; i < paczki.Count; i++)
            {
                OdczytaneParametryPaczki paczka = paczki[i];

                for (int j = 0; j < paczka.Liczba; j++)
                {
                    PodpaczkaGeis zestaw = new PodpaczkaGeis();

                    // The package count is read per entry index i, so all copies from one entry
                    // share it. A zero or negative value becomes 1; for example, 0 gives 1 and 4
                    // stays 4.
                    int seria = sprawdz.WezInt(IdPolaPrzewoznika.GeisPaczkaLiczbaOpakowan, i);
                    zestaw.LiczbaSztuk = seria > 0 ? seria : 1;
                    zestaw.Waga = paczka.Waga;
                    zestaw.Opis = sprawdz.GetTekst(IdPolaPrzewoznika.GeisPaczkaOpis, i);
                    // A non-blank kind from the source wins; only a blank one falls back to the
                    // carrier field for the handling-unit code.
                    zestaw.KodJednostkiManipulacyjnej = !string.IsNullOrWhiteSpace(paczka.Rodzaj) ? paczka.Rodzaj : sprawdz.GetTekst(IdPolaPrzewoznika.GeisPaczkaKodJednostki, i);
                    // Dimensions are divided by 100. ObliczObjetosc runs after all three are set,
                    // so it sees the divided values.
                    zestaw.Dlugosc = paczka.Dlugosc / 100;
                    zestaw.Szerokosc = paczka.Szerokosc / 100;
                    zestaw.Wysokosc = paczka.Wysokosc / 100;
                    zestaw.ObliczObjetosc();

                    ret.Add(zestaw);
                }
            }


            return ret;
        }

        /// <summary>
        /// Cash-on-delivery and insurance amounts, bank account number and currency come from the
        /// source. Both amounts use the same Waluta. All other flags and phone numbers come from
        /// carrier fields.
        /// </summary>
        private static UslugiGeis GetUslugi(OdczytaneParametrowZeZrodla parametry, SprawdzService sprawdz)
        {
            return new UslugiGeis()
            {
                AdresPrywatnyB2C = sprawdz.WezBool(IdPolaPrzewoznika.GeisUslugaAdresPrywatnyB2C),
                AdresPrywatnyB2CTel = sprawdz.GetTekst(IdPolaPrzewoznika.GeisUslugaAdresPrywatnyB2CTelefon),
                KwotaPobrania = parametry.KwotaPobrania,
                WalutaPobrania = parametry.Waluta,
                KodIdentyfikacyjnyPlatnosci = sprawdz.GetTekst(IdPolaPrzewoznika.GeisKodIdPlatnosci),
                NumerRachunkuBankowego = parametry.NumerKontaBankowego,
                NumerBic = sprawdz.GetTekst(IdPolaPrzewoznika.GeisNumerBIC),
                KwotaUbezpieczenia = parametry.KwotaUbezpieczenia,
                WalutaUbezpieczenia = parametry.Waluta,
                AwizacjaSmsDostawy = sprawdz.WezBool(IdPolaPrzewoznika.GeisAwizacjaDostawySMS),
                AwizacjaSmsDostawyTel = sprawdz.GetTekst(IdPolaPrzewoznika.GeisAwizacjaDostawySMSTelefon),
                KodPunktuOdbioru = sprawdz.GetTekst(IdPolaPrzewoznika.GeisKodPunktuOdbioru),
                WniesienieB2CB2p = sprawdz.WezBool(IdPolaPrzewoznika.GeisWniesienieB2CB2P),
                UsuwanieUrzadzenB2CB2S = sprawdz.WezBool(IdPolaPrzewoznika.GeisUsuwanieUrzadzenB2CB2S),
                GwarantowaneDostawyDGR = sprawdz.WezBool(IdPolaPrzewoznika.GeisGwarantowaneDostawyDGR),
                TelefonPrzyProblemieDPC = sprawdz.WezBool(IdPolaPrzewoznika.GeisTelefonPrzyProblemieDPC),
                TerminDostawyDTR = sprawdz.WezBool(IdPolaPrzewoznika.GeisTerminDostawyDTR),
                DokumentyElektroniczneEDL = sprawdz.WezBool(IdPolaPrzewoznika.GeisDokumentyElektroniczneEDL),
                EmailOdbiorcyEMA = sprawdz.WezBool(IdPolaPrzewoznika.GeisEmailOdbiorcyEMA),
                PlaciOdbiorcaEXW = sprawdz.WezBool(IdPolaPrzewoznika.GeisPlaciOdbiorcaEXW),
                UstalonyTerminFIX = sprawdz.WezBool(IdPolaPrzewoznika.GeisUstalonyTerminFIX),
                InstalacjaINS = sprawdz.WezBool(IdPolaPrzewoznika.GeisInstalacjaINS),
                OsobnyOdbiorOSO = sprawdz.WezBool(IdPolaPrzewoznika.GeisOsobnyOdbiorOSO),
                AwizacjaTelefonicznaPHO = sprawdz.WezBool(IdPolaPrzewoznika.GeisAwizacjaTelefonicznaPHO),
                AwizacjaTelefonicznaPHOTelefon = sprawdz.GetTekst(IdPolaPrzewoznika.GeisAwizacjaTelefonicznaPHOTelefon),
                RezerwacjaOknaCzasowegoRCO = sprawdz.WezBool(IdPolaPrzewoznika.GeisRezerwacjaOknaCzasowegoRCO),
                PonownaDostawaRDL = sprawdz.WezBool(IdPolaPrzewoznika.GeisPonownaDostawaRDL),
                DostawaVIP = sprawdz.WezBool(IdPolaPrzewoznika.GeisDostawaVIP),
                UmowaZPowrotemVSM = sprawdz.WezBool(IdPolaPrzewoznika.GeisUmowaZPowrotemVSM),
                HomeDeliveryStandardHDS = sprawdz.WezBool(IdPolaPrzewoznika.GeisHomeDeliveryStandardHDS),
                HomeDeliveryStandardHDSTel = sprawdz.GetTekst(IdPolaPrzewoznika.GeisHomeDeliveryStandardHDSTel),
                HomeDeliveryPremiumHDP = sprawdz.WezBool(IdPolaPrzewoznika.GeisHomeDeliveryPremiumHDP),
                HomeDeliveryPremiumHDPTel = sprawdz.GetTekst(IdPolaPrzewoznika.GeisHomeDeliveryPremiumHDPTel),
                Vdl=sprawdz.WezBool(IdPolaPrzewoznika.GeisZwrotDokumentuVdl),
            };
        }

        /// <summary>
        /// The contact name is taken from Nazwisko alone; Imie is not appended here, unlike the
        /// FedEx recipient.
        /// </summary>
        private static KontaktGeis GetKontaktOdbiorcy(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            return new KontaktGeis()
            {
                Email = odbiorca.Email,
                Nazwa = odbiorca.Nazwisko,
                Telefon = odbiorca.Telefon
            };
        }

        /// <summary>
        /// Only five address fields are mapped. The street comes from GetUlicaNumerDomu, and
        /// NumerLokalu has no separate field here.
        /// </summary>
        private static AdresGeis GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            return new AdresGeis()
            {
                Nazwa1 = odbiorca.Nazwa,
                KodKraju = odbiorca.KodKraju,
                KodPocztowy = odbiorca.KodPocztowy,
                Miasto = odbiorca.Miejscowosc,
                Ulica = odbiorca.GetUlicaNumerDomu()
            };
        }
    }
}
