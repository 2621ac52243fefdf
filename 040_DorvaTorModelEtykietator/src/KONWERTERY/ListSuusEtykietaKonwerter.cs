/*
 * Builds a SUUS shipment request (ListSuus) from parameters read from a source, an account, and
 * carrier-specific field values. GetList creates one SprawdzService over the fields, account,
 * error container and export method, and reads each carrier field through it. It passes that same
 * instance to GetUslugi and GetPodpaczki, and uses GetOdbiorca to map the recipient address.
 * Problems found here are added to the shared bledyPrzetwarzania container rather than stopping
 * the build, so callers check that container after the call.
 */
using DorvaTor.Model.Baza;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.KONWERTERY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListSuusEtykietaKonwerter
    {
        /// <summary>
        /// Fills the list in a fixed order: source data, the account's addresses, order-level
        /// fields, packages and then services. The metoda argument only reaches SprawdzService,
        /// because MetodaEksportu on the result is always set to Suus.
        /// </summary>
        public static ListSuus GetList(OdczytaneParametryStaleZeZrodla parametry, KontoSuus konto, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);
            ListSuus lista = new ListSuus();
            lista.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            lista.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Suus;
            lista.Spedytor = konto.Spedytor.KlonujSerializujac();
            lista.AdresZaladunku = konto.AdresZaladunku.KlonujSerializujac();
            lista.AdresRozladunku = GetOdbiorca(parametry.Odbiorca);
            lista.FormulaHandlowa = sprawdz.WezEnum<FormulaHandlowaSuus>(IdPolaPrzewoznika.SuusFormulaHandlowa);
            lista.TypZlecenia = sprawdz.WezEnum<TypZleceniaSuus>(IdPolaPrzewoznika.SuusTypZlecenia);
            lista.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.SuusNumerReferencyjny);
            lista.OpisTowarow = parametry.Parametry.OpisZawartosci;
            lista.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.SuusUwagi);
            lista.DataZaladunkuUstalona = sprawdz.WezBool(IdPolaPrzewoznika.SuusCzyDataZaladunku);
            // The loading date is read only when its flag field is true. Otherwise DataZaladunku
            // keeps whatever value a new ListSuus holds; the unloading date below follows the same
            // rule.
            if (lista.DataZaladunkuUstalona)
            {
                lista.DataZaladunku = sprawdz.WezDateTime(IdPolaPrzewoznika.SuusDataZaladunku);
            }
            lista.DataRozladunkuUstalona = sprawdz.WezBool(IdPolaPrzewoznika.SuusCzyDataRozladunku);
            if (lista.DataRozladunkuUstalona)
            {
                lista.DataRozladunku = sprawdz.WezDateTime(IdPolaPrzewoznika.SuusDataRozladunku);
            }
            lista.GrupaKosztowa = sprawdz.GetTekst(IdPolaPrzewoznika.SuusGrupaKosztowa);
            lista.Fracht = sprawdz.GetTekst(IdPolaPrzewoznika.SuusFracht);
            lista.WalutaFrachtu = sprawdz.GetTekst(IdPolaPrzewoznika.SuusFrachtWaluta);
            lista.Kategoria = sprawdz.GetTekst(IdPolaPrzewoznika.SuusKategoria);
            // Without packages, Podpaczki is left unassigned and an error message is added, but
            // the list is still completed with services and returned.
            if (parametry.CzySaPaczki())
            {
                lista.Podpaczki = GetPodpaczki(parametry.Paczki, sprawdz, bledyPrzetwarzania);
            }
            else
            {
                bledyPrzetwarzania.Add("Brak danych o paczka.");
            }

            // Receives the inner Parametry object, which supplies the cash-on-delivery and
            // insurance amounts.
            lista.Uslugi = GetUslugi(parametry.Parametry, sprawdz);

            return lista;
        }

        /// <summary>
        /// Only KwotaPobrania and KwotaUbezpieczenia come from the source parameters; every other
        /// service value is read from carrier fields through sprawdz.
        /// </summary>
        private static UslugiSuus GetUslugi(OdczytaneParametrowZeZrodla parametry, SprawdzService sprawdz)
        {
            UslugiSuus uslugi = new UslugiSuus();

            uslugi.KwotaPobrania = parametry.KwotaPobrania;
            uslugi.KwotaUbezpieczenia = parametry.KwotaUbezpieczenia;
            uslugi.KosztyDodatkowe = sprawdz.WezDecimal(IdPolaPrzewoznika.SuusKosztyDodatkowe);
            uslugi.RodzajTowaru = sprawdz.WezEnum<RodzajTowaruSuus>(IdPolaPrzewoznika.SuusRodzajTowaru);
            uslugi.RyzykoDodatkoweStrajkowe = sprawdz.WezBool(IdPolaPrzewoznika.SuusRyzykoStrajkowe);
            uslugi.RyzykoDodatkoweWojenne = sprawdz.WezBool(IdPolaPrzewoznika.SuusRyzykoWojenne);
            uslugi.Oswiadczenie = sprawdz.WezBool(IdPolaPrzewoznika.SuusAkceptacjaOswiadczenia);
            uslugi.Winda = sprawdz.WezBool(IdPolaPrzewoznika.SuusWinda);
            uslugi.PowiadomienieOdbiorcy = sprawdz.WezBool(IdPolaPrzewoznika.SuusPowiadomienieOdbiorcy);
            uslugi.PowiadomienieNadawcy = sprawdz.WezBool(IdPolaPrzewoznika.SuusPowiadomienieNadawcy);
            // The return-document object is always created. Its number, marker, type and
            // description are read only when CzyZaznaczyc is true, so with the flag off only the
            // flag itself is set.
            uslugi.DokumentZwrotny = new DokumentZwrotnySuus();
            uslugi.DokumentZwrotny.CzyZaznaczyc = sprawdz.WezBool(IdPolaPrzewoznika.SuusDokumentZwrotny);
            if(uslugi.DokumentZwrotny.CzyZaznaczyc)
            {
                uslugi.DokumentZwrotny.NumerDokumentu = sprawdz.GetTekst(IdPolaPrzewoznika.SuusDokumentZwrotnyNumer);
                uslugi.DokumentZwrotny.Znacznik = sprawdz.WezEnum<ZnacznikDokumentuZwrotnegoSuus>(IdPolaPrzewoznika.SuusDokumentZwrotnyZnacznik);
                uslugi.DokumentZwrotny.TypDokumentu = sprawdz.WezEnum<TypDokumentuZwrotnegoSuus>(IdPolaPrzewoznika.SuusDokumentZwrotnyTyp);
                uslugi.DokumentZwrotny.Opis = sprawdz.GetTekst(IdPolaPrzewoznika.SuusDokumentZwrotnyOpis);
            }

            // Unlike return documents and own pickup, own delivery has no flag, so its type and
            // terminal number are read every time.
            uslugi.DostawaWlasna = new DostawaWlasnaSuus();
            uslugi.DostawaWlasna.Typ = sprawdz.WezEnum<TypDostawyWlasnejSuus>(IdPolaPrzewoznika.SuusDostawaWlasnaTyp);
            uslugi.DostawaWlasna.NumerTerminala = sprawdz.GetTekst(IdPolaPrzewoznika.SuusDostawaWlasnaTerminal);
            uslugi.OdbiorWlasny = new OdbiorWlasnySuus();
            uslugi.OdbiorWlasny.CzyZaznaczona = sprawdz.WezBool(IdPolaPrzewoznika.SuusOdbiorWlasny);
            // The pickup person's name and identity document number are read only when own pickup
            // is selected.
            if(uslugi.OdbiorWlasny.CzyZaznaczona)
            {
                uslugi.OdbiorWlasny.ImieNazwisko = sprawdz.GetTekst(IdPolaPrzewoznika.SuusOdbiorWlasnyNazwisko);
                uslugi.OdbiorWlasny.NrDokumentuTozsamosci = sprawdz.GetTekst(IdPolaPrzewoznika.SuusOdbiorWlasnyNrDokumentu);
            }
            uslugi.Paleciak = sprawdz.WezBool(IdPolaPrzewoznika.SuusPaleciak);
            uslugi.ZaladunekBoczny = sprawdz.WezBool(IdPolaPrzewoznika.SuusZaladunekBoczny);
            uslugi.RozladunekBoczny = sprawdz.WezBool(IdPolaPrzewoznika.SuusRozladunekBoczny);
            uslugi.RozladunekNaGodzine = sprawdz.WezBool(IdPolaPrzewoznika.SuusRozladunekNaGodzine);
            // The unloading hour is read even when RozladunekNaGodzine is false.
            uslugi.GodzinaRozladunku = sprawdz.GetTekst(IdPolaPrzewoznika.SuusRozladunekNaGodzineGodzina);
            uslugi.DostawaWPrzedziale = sprawdz.WezEnum<PrzedzialDostawySuus>(IdPolaPrzewoznika.SuusDostawaWPrzedziale);
            uslugi.AwizacjaSMS = sprawdz.WezBool(IdPolaPrzewoznika.SuusAwizacjaSMS);
            uslugi.Wniesienie = sprawdz.WezBool(IdPolaPrzewoznika.SuusWniesienie);

            return uslugi;
        }

        /// <summary>
        /// Expands each source record into Liczba identical pieces. Field lookups use the record
        /// index i, not the piece index, so all pieces from one record share field values. For
        /// example, records with Liczba 2 and 3 give five pieces, and the last three all read
        /// fields at index 1. A record with Liczba of zero or less contributes no pieces.
        /// </summary>
        public static List<PodpaczkaSuus> GetPodpaczki(List<OdczytaneParametryPaczki> rekordy, ISprawdzService sprawdz, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            List<PodpaczkaSuus> paczki = new List<PodpaczkaSuus>();

            for (int i = 0; i < rekordy.Count; i++)
            {
                var paczka = rekordy[i];
                for (int ip = 0; ip < paczka.Liczba; ip++)
                {
                    PodpaczkaSuus sztuka = new PodpaczkaSuus();
                    sztuka.LiczbaOpakowan = sprawdz.WezInt(IdPolaPrzewoznika.SuusPaczkaLiczbaOpakowan, i);
                    // A packing count of zero, including an unset field that reads as zero,
                    // becomes 1, so every piece declares at least one package.
                    if (sztuka.LiczbaOpakowan == 0)
                    {
                        sztuka.LiczbaOpakowan = 1;
                    }
                    // A non-blank Rodzaj from the source takes precedence over the carrier field.
                    // Enum.TryParse matches member names case-sensitively and also accepts numeric
                    // strings.
                    if(string.IsNullOrWhiteSpace(paczka.Rodzaj) == false)
                    {
                        SymbolOpakowaniaSuus symbol;
                        if(Enum.TryParse(paczka.Rodzaj, out symbol))
                        {
                            sztuka.SymbolOpakowania = symbol;
                        }
                        else
                        {
                            // On a failed parse, SymbolOpakowania keeps its default and the
                            // carrier field is not consulted. Because this runs inside the piece
                            // loop, a record with Liczba 3 adds this message three times, numbered
                            // from 1 by record.
                            bledyPrzetwarzania.Add($"Paczka {i + 1}: Nieprawidłowy symbol opakowania: {paczka.Rodzaj}");
                        }
                    }
                    else
                    {
                        sztuka.SymbolOpakowania = sprawdz.WezEnum<SymbolOpakowaniaSuus>(IdPolaPrzewoznika.SuusPaczkaSymbolOpakowania, i);
                    }
                    // Weight is copied unchanged, while each dimension passes through
                    // Zaokraglanie.WGoreDoCalkowitej.
                    sztuka.Waga = paczka.Waga;
                    sztuka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Dlugosc);
                    sztuka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Szerokosc);
                    sztuka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Wysokosc);
                    sztuka.CzyPietrowanie = sprawdz.WezBool(IdPolaPrzewoznika.SuusPaczkaCzyPietrowanie, i);
                    sztuka.LiczbaOpZwrotnych = sprawdz.WezInt(IdPolaPrzewoznika.SuusPaczkaLiOpakZwrotnych, i);
                    paczki.Add(sztuka);
                }
            }

            return paczki;
        }

        /// <summary>
        /// Maps the recipient onto the SUUS address: Nazwisko becomes the contact person and
        /// Miejscowosc the city.
        /// </summary>
        private static AdresSuus GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            AdresSuus adres = new AdresSuus();
            adres.Nazwa = odbiorca.Nazwa;
            adres.OsobaKontaktowa = odbiorca.Nazwisko;
            adres.KodKraju = odbiorca.KodKraju;
            adres.KodPocztowy = odbiorca.KodPocztowy;
            adres.Miasto = odbiorca.Miejscowosc;
            adres.Ulica = odbiorca.Ulica;
            adres.NrDomuLokalu = odbiorca.NumerDomu;
            // The flat number is appended after the house number with a " m. " separator, so house
            // "12" and flat "5" give "12 m. 5". A blank flat number leaves the house number as is,
            // and a null house number with flat "5" gives " m. 5".
            if (string.IsNullOrWhiteSpace(odbiorca.NumerLokalu) == false)
            {
                adres.NrDomuLokalu += " m. " + odbiorca.NumerLokalu;
            }
            adres.TelefonGsm = odbiorca.Telefon;
            adres.Email = odbiorca.Email;
            return adres;
        }
    }
}
