/*
 * Builds a DB Schenker shipment object (ListSchenker) from parameters read from a source record,
 * the carrier account and carrier-specific fields fetched through ISprawdzService. GetList is the
 * entry point: it fills the header, dates, parties and comments, then delegates packages,
 * services, recipient and references to the private helpers, which each return a new object or
 * list. Problems found along the way are appended to the shared IBledyPrzetwarzaniaKontener
 * instead of stopping the build, so a shipment is always returned even when data is incomplete.
 * Fields of the shipment itself are read with index 0, while package fields use the index of their
 * package record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListSchenkerEtykietaKonwerter
    {
        private const char Separator = ',';

        /// <summary>
        /// Returns a fully populated shipment; every error case only adds a message to
        /// bledyPrzetwarzania and continues, so callers must inspect that container to know whether
        /// the result is usable.
        /// </summary>
        public static ListSchenker GetList(OdczytaneParametryStaleZeZrodla parametry, KontoSchenker konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
            MetodaEksportuEnum metoda, ISprawdzService sprawdz, IMapowanieRodzajuOpakowaniaService mapowania)
        {
            var nadanie = new ListSchenker();
            // Copies the source data and import date onto the shipment before any Schenker fields
            // are read.
            nadanie.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            nadanie.MetodaEksportu = metoda;

            // Only the Parcel and System methods assign TypProduktu; for any other export method
            // it keeps its default value.
            if (metoda == MetodaEksportuEnum.SchenkerParcel)
            {
                nadanie.TypProduktu = TypProduktuSchenker.Parcel;
                // Parcel still sets the product type and goes on building the shipment, but
                // records a message that this product is withdrawn.
                bledyPrzetwarzania.Add("Typ produktu PARCEL został wycofany przez DB SCHENKER i nie powinien być już stosowany.");
            }
            else
                if (metoda == MetodaEksportuEnum.SchenkerSystem)
            {
                nadanie.TypProduktu = sprawdz.WezEnum<TypProduktuSchenker>(IdPolaPrzewoznika.SchenkerTypProduktu);
            }

            // Both pickup bounds share one pickup date; Ustaw combines that date with the separate
            // "from" and "to" texts, so a single day with two times yields the two pickup moments.
            var dataOdbioru = sprawdz.WezDateTime(IdPolaPrzewoznika.SchenkerDataOdbioru, 0);
            var odebrOd = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerGodzinaOdbioruOd);
            nadanie.OdbiorOd = DateTimeUtilsStd.Ustaw(dataOdbioru, odebrOd);
            var odebrDo = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerGodzinaOdbioruDo);
            nadanie.OdbiorDo = DateTimeUtilsStd.Ustaw(dataOdbioru, odebrDo);
            nadanie.UstawDateDoreczenia = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerUstawDateDoreczenia, 0);

            // The delivery window is read only when the delivery-date flag is set; otherwise
            // DoreczenieOd and DoreczenieDo are never assigned.
            if (nadanie.UstawDateDoreczenia)
            {
                var dataDoreczenia = sprawdz.WezDateTime(IdPolaPrzewoznika.SchenkerDataDoreczenia, 0);
                var doreczOd = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerGodzinaDoreczeniaOd);
                var doreczDo = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerGodzinaDoreczeniaDo);

                nadanie.DoreczenieOd = DateTimeUtilsStd.Ustaw(dataDoreczenia, doreczOd);
                nadanie.DoreczenieDo = DateTimeUtilsStd.Ustaw(dataDoreczenia, doreczDo);
            }

            nadanie.Nadawca = SerializacjaXml.KlonujSerializujac<KontrahentSchenker>(konto.DaneNadawcy);
            // When the account has no separate payer, the sender data is used as the payer as
            // well, passed through KlonujSerializujac a second time.
            nadanie.Platnik = konto.InnyPlatnik ? SerializacjaXml.KlonujSerializujac<KontrahentSchenker>(konto.DanePlatnika) : SerializacjaXml.KlonujSerializujac<KontrahentSchenker>(konto.DaneNadawcy);

            nadanie.Odbiorca = GetOdbiorca(parametry.Odbiorca, sprawdz);

            // Missing packages do not stop the build: Paczki is left unassigned and a message is
            // added instead.
            if (parametry.CzySaPaczki())
            {
                nadanie.Paczki = GetPodpaczki(parametry.Paczki, sprawdz, mapowania);
            }
            else
            {
                bledyPrzetwarzania.Add("Brak danych o paczkach.");
            }

            nadanie.Uslugi = GetUslugi(parametry.Parametry, sprawdz);

            nadanie.Komentarz = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerKomentarz);
            nadanie.InstrukcjeDoreczenia = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerInstrukcjeDoreczenia);

            // References are built last and may also add messages to bledyPrzetwarzania.
            nadanie.Referencje = GetReferencje(sprawdz, bledyPrzetwarzania);

            return nadanie;
        }

        /// <summary>
        /// Collects references from two sources: one single type/number pair, then a
        /// comma-separated list of types matched by position against a comma-separated list of
        /// numbers.
        /// </summary>
        private static List<ReferencjaSchenker> GetReferencje(ISprawdzService sprawdz, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var result = new List<ReferencjaSchenker>();
            var referencjaPojedynczaNumer = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerReferencjaNumer);

            // The single reference is added only when its number is non-blank; its type is then
            // read from its own field.
            if (!string.IsNullOrWhiteSpace(referencjaPojedynczaNumer))
            {
                var referencjaPojedynczaTyp = sprawdz.WezEnum<TypReferencjiSchenker>(IdPolaPrzewoznika.SchenkerReferencjaTyp);
                result.Add(new ReferencjaSchenker(referencjaPojedynczaTyp, referencjaPojedynczaNumer));
            }

            var referencjaZbiorczaNumer = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerReferencjaZbiorczaNumer);
            var referencjaZbiorczaTyp = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerReferencjaZbiorczaTyp);

            // The list form is processed when either the numbers or the types field is non-empty.
            if (!string.IsNullOrEmpty(referencjaZbiorczaNumer) || !string.IsNullOrEmpty(referencjaZbiorczaTyp))
            {
                var referencjaZbiorczaNumerTabl = referencjaZbiorczaNumer.Split(',');
                var referencjaZbiorczaTypTabl = referencjaZbiorczaTyp.Split(',');

                // Both lists must have the same number of entries, since they are paired by
                // position. For example, three types against two numbers adds one message and no
                // references from the lists, while the single reference added above is kept.
                if (referencjaZbiorczaTypTabl.Count() != referencjaZbiorczaNumerTabl.Count())
                {
                    bledyPrzetwarzania.Add($"Niezgodność ilości typu dokumentu referencyjnego i numeru. Typy: '{referencjaZbiorczaTyp}' ({referencjaZbiorczaTypTabl.Count()}). Numery: '{referencjaZbiorczaNumer}' ({referencjaZbiorczaNumerTabl.Count()})");
                }
                else
                {
                    for (int i = 0; i < referencjaZbiorczaTypTabl.Length; i++)
                    {
                        var typText = referencjaZbiorczaTypTabl[i];

                        // A type that does not parse skips only its own pair; the remaining pairs
                        // are still added, and each bad type adds its own message.
                        if (!Enum.TryParse<TypReferencjiSchenker>(typText, out var typ))
                        {
                            bledyPrzetwarzania.Add("Podano nieprawidłowy typ dokumentu referencyjnego: '" + typText + "' w ciągu: " + referencjaZbiorczaTyp);
                            continue;
                        }

                        // The number is passed exactly as it appears between the commas, with no
                        // trimming.
                        result.Add(new ReferencjaSchenker(typ, referencjaZbiorczaNumerTabl[i]));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the services block from carrier fields, all read with index 0; the
        /// cash-on-delivery amount is the exception and comes from the source parameters.
        /// </summary>
        private static UslugiSchenker GetUslugi(OdczytaneParametrowZeZrodla parametry, ISprawdzService sprawdz)
        {
            var result = new UslugiSchenker();

            result.CzyWniesienie = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerWniesienie, 0);
            result.CzyWyladunek = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerWyladunek, 0);
            result.CzyObrotPaletami = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerObrotPaletami, 0);
            // This short count belongs to the pallet-exchange service; the separate int count for
            // the pallet system is read further down.
            result.LiczbaPaletZwrotnych = sprawdz.WezShort(IdPolaPrzewoznika.SchenkerLiczbaPaletZwrotnych, 0);
            result.KwotaPobrania = parametry.KwotaPobrania;
            result.CzyAwizacjaDoSieci = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaDoSieci, 0);
            result.CzyScedowanieKosztu = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerScedowanieKosztu, 0);

            // Image return documents get a details object only when their flag is set; otherwise
            // DokumentyZwrotneObraz stays unassigned.
            if (sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDokumentyZwrotne, 0))
            {
                result.CzyDokumentyZwrotneObraz = true;

                result.DokumentyZwrotneObraz = new DokumentyZwrotneSchenker();
                result.DokumentyZwrotneObraz.LiczbaDokumentow = sprawdz.WezInt(IdPolaPrzewoznika.SchenkerDokumentyZwrotneLiczba, 0);
                result.DokumentyZwrotneObraz.Typ = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneTyp);
                result.DokumentyZwrotneObraz.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneReferencja);
            }

            // The same pattern applies to original return documents, using a separate group of
            // fields.
            if (sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginal, 0))
            {
                result.CzyDokumentyZwrotneOryginal = true;
                result.DokumentyZwrotneOryginal = new DokumentyZwrotneSchenker();
                result.DokumentyZwrotneOryginal.LiczbaDokumentow = sprawdz.WezInt(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalLiczba, 0);
                result.DokumentyZwrotneOryginal.Typ = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalTyp);
                result.DokumentyZwrotneOryginal.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerDokumentyZwrotneOryginalReferencja);
            }

            result.CzyDostawaDo10 = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaDo10, 0);
            result.CzyDostawaNadzien = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaNaDzien, 0);
            result.CzyDostawaDo13 = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaDo13, 0);
            result.CzyDostawaUzgadniana = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaUzgadniana, 0);
            result.CzyDostawaPo16 = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaPo16, 0);
            result.CzyDostawaDo10Premium = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaDo10Premium, 0);
            result.CzyDostawaDo13Premium = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaDo13Premium, 0);

            result.CzySystemPaletowy11 = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerSystemPaletowy, 0);
            result.LiczbaPaletZwrotnych11 = sprawdz.WezInt(IdPolaPrzewoznika.SchenkerSystemPaletowyLiczbaPalet, 0);

            result.CzyPolecenieOdbioru = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerPolecenieOdbioru, 0);

            result.CzyAwizacjaEmailOdbiorcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaEmailOdbiorcy, 0);
            // Each notification flag below controls whether its contact value is read; when a flag
            // is off, the email or phone field is left unassigned even if the source has one.
            if (result.CzyAwizacjaEmailOdbiorcy)
            {
                result.EmailDoAwizacjiOdbiorcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaEmailOdbiorcyEmail);
            }

            result.CzyAwizacjaSmsOdbiorcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaSMSOdbiorcy, 0);
            if (result.CzyAwizacjaSmsOdbiorcy)
            {
                result.TelefonDoAwizacjiSmsOdbiorcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaSMSOdbiorcyTelefon);
            }

            result.CzyAwizacjaTelefonicznaOdbiorcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaOdbiorcy, 0);
            if (result.CzyAwizacjaTelefonicznaOdbiorcy)
            {
                result.TelefonDoAwizacjiTelefonicznejOdbiorcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaOdbiorcyTelefon);
            }

            result.CzyOdbiorWDniuZlecenia = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerOdbiorWDniuZlecenia, 0);

            result.CzyAwizacjaEmailNadawcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaEmailNadawcy, 0);
            if (result.CzyAwizacjaEmailNadawcy)
            {
                result.EmailDoAwizacjiNadawcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaEmailNadawcyEmail);
            }

            result.CzyAwizacjaSmsNadawcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaSMSNadawcy, 0);
            if (result.CzyAwizacjaSmsNadawcy)
            {
                result.TelefonDoAwizacjiSmsNadawcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaSMSNadawcyTelefon);
            }

            result.CzyAwizacjaTelefonicznaNadawcy = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaNadawcy, 0);
            if (result.CzyAwizacjaTelefonicznaNadawcy)
            {
                result.TelefonDoAwizacjiTelefonicznejNadawcy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerAwizacjaTelefonicznaNadawcyTelefon);
            }

            result.CzyOdbiorNaDzien = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerOdbiorNaDzien, 0);
            result.CzyOdbiorPoranek = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerOdbiorPoranek, 0);
            result.CzyOdbiorPopoludnie = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerOdbiorPopoludnie, 0);
            result.CzyDostawaPoranek = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaPoranek, 0);
            result.CzyDostawaPopoludnie = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerDostawaPopoludnie, 0);

            result.CzyWindaPrzyOdbiorze = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerWindaPrzyOdbiorze, 0);
            result.CzyWindaPrzyDostawie = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerWindaPrzyDostawie, 0);

            result.CzyBrak24TOdbior = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerBrak24TOdbior, 0);
            result.CzyBrak24TDostawa = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerBrak24TDostawa, 0);

            return result;
        }

        /// <summary>
        /// Expands package records into individual packages. A record with Liczba of 3 produces
        /// three packages, and a Liczba of zero or less produces none.
        /// </summary>
        public static List<PaczkaSchenker> GetPodpaczki(List<OdczytaneParametryPaczki> rekordy, ISprawdzService sprawdz, IMapowanieRodzajuOpakowaniaService mapowania)
        {
            var result = new List<PaczkaSchenker>();
            for (int index = 0; index < rekordy.Count; index++)
            {
                OdczytaneParametryPaczki rekord = rekordy[index];
                // All copies made from one record read carrier fields with that record's index,
                // not with a per-package counter. For example, records with Liczba 2 and 3 give
                // five packages, and the last three all use index 1.
                for (int i = 0; i < rekord.Liczba; i++)
                {
                    var paczka = new PaczkaSchenker();

                    paczka.LiczbaOpakowan = sprawdz.WezShort(IdPolaPrzewoznika.SchenkerPaczkaLiczbaOpakowan, index);
                    // A package count of 0 is treated as 1.
                    if (paczka.LiczbaOpakowan == 0)
                        paczka.LiczbaOpakowan = 1;

                    // Dimensions are divided by 100 as decimals, so 120 becomes 1.20, while the
                    // weight is copied unchanged.
                    paczka.Dlugosc = rekord.Dlugosc / 100m;
                    paczka.Szerokosc = rekord.Szerokosc / 100m;
                    paczka.Wysokosc = rekord.Wysokosc / 100m;
                    paczka.Waga = rekord.Waga;

                    paczka.Nazwa = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerPaczkaNazwaTowaru, index);
                    paczka.CzyNiestandard = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerPaczkaNiestandard, index);
                    paczka.CzyPietrowanie = sprawdz.WezBool(IdPolaPrzewoznika.SchenkerPaczkaPietrowanie, index);
                    paczka.IdOpakowania = sprawdz.WezInt(IdPolaPrzewoznika.SchenkerPaczkaIdOpakowania, index);

                    // The packaging code is chosen in three ways: a dictionary type is mapped
                    // through the mapping service for the Schenker interface, a free-text type is
                    // used as-is, and a blank type falls back to the carrier's packaging-code
                    // field.
                    if (!string.IsNullOrWhiteSpace(rekord.Rodzaj))
                    {
                        if (rekord.RodzajZeSlownika)
                        {
                            var opakowanie = sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuSchenker>(rekord.Rodzaj, index, mapowania, InterfejsPrzewoznika.Schenker);
                            paczka.KodOpakowania = opakowanie.Opakowanie.Kod;
                        }
                        else
                        {
                            paczka.KodOpakowania = rekord.Rodzaj;
                        }
                    }
                    else
                    {
                        paczka.KodOpakowania = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerPaczkaKodOpakowania, index);
                    }
                    paczka.TypZabezpieczenia = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerPaczkaTypZabezpieczenia, index);
                    // Volume is calculated only after the dimensions have been assigned, so this
                    // call must stay after them.
                    paczka.OblczObjetosc();

                    result.Add(paczka);
                }
            }

            return result;
        }

        /// <summary>
        /// Combines the source address (name, contact, email, phone, country, postcode, city,
        /// street with house number) with carrier-only fields such as second name line, customer
        /// number, location, pallet number and tax number, which are read with index 0.
        /// </summary>
        private static KontrahentSchenker GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca, ISprawdzService sprawdz)
        {
            var result = new KontrahentSchenker()
            {
                Nazwa1 = odbiorca.Nazwa,
                Nazwa2 = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerOdbiorcaNazwa2),
                OsobaKontaktowa = odbiorca.GetImieNazwisko(),
                Email = odbiorca.Email,
                Telefon = odbiorca.Telefon,
                KodKraju = odbiorca.KodKraju,
                KodPocztowy = odbiorca.KodPocztowy,
                Miejscowosc = odbiorca.Miejscowosc,
                Ulica = odbiorca.GetUlicaNumerDomu(),
                NumerKlienta = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerOdbiorcaNumerKlienta),
                NumerLokalizacji = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerOdbiorcaLokalizacja),
                NumerPaletowy = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerOdbiorcaNumerPaletowy),
                NIP = sprawdz.GetTekst(IdPolaPrzewoznika.SchenkerOdbiorcaNIP),
            };

            return result;
        }
    }
}
