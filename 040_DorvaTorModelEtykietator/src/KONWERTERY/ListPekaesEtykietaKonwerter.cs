/*
 * Builds a Pekaes shipment list (ListPekaes) from parameters read from the source document, the
 * Pekaes account and the filled-in carrier fields. GetList is the entry point: it creates one
 * SprawdzService over the fields and passes it to GetOdbiorca, GetUslugi and GetPodpaczki, which
 * each build one part of the list. Sender, contact and location data come from the account, and
 * recipient address data and the cash-on-delivery amount come from the source parameters.
 * Carrier-specific options are read from fields by their IdPolaPrzewoznika id. Processing problems
 * go to the shared bledyPrzetwarzania container rather than stopping the conversion.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.Model.Etykietator.PARAMETRY;


namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListPekaesEtykietaKonwerter
    {
        /// <summary>
        /// Returns a list even when something is missing: a missing package definition is only
        /// recorded in bledyPrzetwarzania, so callers must check that container before using the
        /// result.
        /// </summary>
        public static ListPekaes GetList(OdczytaneParametryStaleZeZrodla parametry, KontoPekaes konto, IZawartoscPola pola, DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY.IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            ListPekaes eksport = new ListPekaes();
            // The import date is the one carried by the source parameters, not the current time.
            eksport.ZapiszDaneZrodla(parametry.GetDaneZrodla(),parametry.DataImportu,konto);
            eksport.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Pekaes;
            // Must come after MetodaEksportu is assigned, because the constructor receives that
            // value; created earlier, it would get the property's previous value.
            SprawdzService sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, eksport.MetodaEksportu);

            // Sender-side data is copied straight from the account and is never read from fields.
            eksport.KontaktNadawcy = konto.KontaktNadawcy;
            eksport.InnyAdresNadania = konto.InneDaneNadawcy;
            eksport.Nadawca = konto.DaneNadawcy;

            eksport.Lokalizacja = konto.DomyslnaLokalizacja;

            // Recipient data comes mostly from the source address; only the symbol is read from a
            // field.
            eksport.Odbiorca = GetOdbiorca(parametry,sprawdz);
            eksport.Referencja = new ReferencjaPekaes();
            eksport.Referencja.Typ = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesReferencjaTyp);
            eksport.Referencja.Numer = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesReferencjaNumer);
            // Shipment-level fields are read with position 0, since there is only one value per
            // list.
            eksport.Kategoria = sprawdz.WezEnum<KategoriaPekaes>(IdPolaPrzewoznika.PekaesKategoria,0);
            // Cash on delivery is taken from the source parameters, not from a carrier field.
            eksport.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            eksport.DeklarowanaWartosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PekaesDeklarowanaWartosc,0);
            eksport.Platnik=new PlatnikPekaes();
            eksport.Platnik.Numer = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesNumerPlatnika);
            eksport.Platnik.Nazwa = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesNazwaPlatnika);
            eksport.TypPlatnika = sprawdz.WezEnum<TypPlatnikaPekaes>(IdPolaPrzewoznika.PekaesTypPlatnika,0);
            eksport.Doreczenie = new DaneDoreczeniaPekaes();
            eksport.Doreczenie.SugerowanaData = sprawdz.WezDateTime(IdPolaPrzewoznika.PekaesDataDoreczenia,0);
            eksport.Doreczenie.SugerowanaDataAktywna = sprawdz.WezBool(IdPolaPrzewoznika.PekaesCzyDataDoreczenia,0);
            eksport.Doreczenie.GodzinaOd = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesGodzinaDoreczeniaOd);
            eksport.Doreczenie.GodzinaDo = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesGodzinaDoreczeniaDo);
            eksport.Doreczenie.OdbiorWTerminalu = sprawdz.WezBool(IdPolaPrzewoznika.PekaesOdbiorWTerminalu,0);
            eksport.Podjecie = new DanePodjeciaPekaes();
            eksport.Podjecie.SugerowanaData = sprawdz.WezDateTime(IdPolaPrzewoznika.PekaesDataPodjecia,0);
            eksport.Podjecie.GodzinaOd = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesGodzinaPodjeciaOd);
            eksport.Podjecie.GodzinaDo = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesGodzinaPodjeciaDo);
            eksport.Podjecie.DowozDoTerminala = sprawdz.WezBool(IdPolaPrzewoznika.PekaesDowozDoTerminala,0);
            eksport.Uslugi = GetUslugi(sprawdz);
            eksport.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesUwagi);

            // With no packages Podpaczki is never assigned here and an error message is added
            // instead.
            if (parametry.CzySaPaczki())
            {
                eksport.Podpaczki = GetPodpaczki(parametry.Paczki,sprawdz);
            }
            else
            {
                bledyPrzetwarzania.Add("Nie zdefiniowano paczek.");
            }


            return eksport;
        }

        /// <summary>
        /// Builds one PodpaczkaPekaes for every unit of every package entry: two entries with
        /// Liczba 3 and 2 give five items, the first three filled from entry 0 and the last two
        /// from entry 1.
        /// </summary>
        public static List<PodpaczkaPekaes> GetPodpaczki(List<OdczytaneParametryPaczki> parametry,ISprawdzService sprawdz)
        {
            List<PodpaczkaPekaes> podpaczki = new List<PodpaczkaPekaes>();
            for (int n = 0; n < parametry.Count; n++)
            {
                var bazaPaczki = parametry[n];
                // A Liczba of zero or less adds nothing for that entry.
                for (int i=0;i<bazaPaczki.Liczba;i++)
                {
                    PodpaczkaPekaes eksport = new PodpaczkaPekaes();

                    // Field values are read by the entry position n, not by the copy index i, so
                    // all copies of one entry share the same field values.
                    eksport.LiczbaOpakowan = sprawdz.WezInt(IdPolaPrzewoznika.PekaesPaczkaLiczbaOpakowan,n);
                    // Only exactly 0 is replaced by 1; negative values pass through unchanged.
                    if(eksport.LiczbaOpakowan==0)    //jeżeli liczba wynosi 0 to zawsze nadajemy że będzie 1 paczka
                    {
                        eksport.LiczbaOpakowan = 1;
                    }
                    eksport.SymbolOpakowania = bazaPaczki.Rodzaj;
                    eksport.Waga = bazaPaczki.Waga;
                    // Dimensions are scaled by 1/100, so 120 becomes 1.20.
                    eksport.Dlugosc = bazaPaczki.Dlugosc / 100m;
                    eksport.Szerokosc = bazaPaczki.Szerokosc / 100m;
                    eksport.Wysokosc = bazaPaczki.Wysokosc / 100m;
                    eksport.Objetosc = sprawdz.WezDecimal(IdPolaPrzewoznika.PekaesPaczkaObjetosc,n);
                    eksport.LiczbaOpakowanZwrotnych = sprawdz.WezInt(IdPolaPrzewoznika.PekaesPaczkaLiczbaOpakowanZwrotnych, n);
                    eksport.IloscMiejscaPaletowego = sprawdz.WezDecimal(IdPolaPrzewoznika.PekaesPaczkaIloscMiejscaPaletowego,n);

                    // Called after every value above is set, so the recalculation sees the final
                    // figures.
                    eksport.PrzeliczWartosciCalkowite();   //przeliczamy na wielkości całkowite

                    podpaczki.Add(eksport);
                }
            }
            return podpaczki;
        }

        /// <summary>
        /// Collects additional services and notifications; each enabled notification adds its own
        /// entry, so up to four entries can result.
        /// </summary>
        static UslugiPekaes GetUslugi(SprawdzService sprawdz)
        {
            UslugiPekaes eksport = new UslugiPekaes();

            bool powiadomienieEmailOPrzyjeciu = sprawdz.WezBool(IdPolaPrzewoznika.PekaesPowiadomienieEmailOPrzyjeciu,0);
            // The address is read even when the flag is off, but it is only used when the flag is
            // on.
            string emailOPrzyjeciu = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesEmailPowiadomieniaOPrzyjeciu,0);
            if(powiadomienieEmailOPrzyjeciu)
            {
                // PowiadomienieEmail stays true if either email notification is enabled; the SMS
                // flag below works the same way.
                eksport.PowiadomienieEmail = true;
                eksport.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.EMAIL,
                    Wartosc = emailOPrzyjeciu,
                    PowiadomienieOPrzyjeciu = true
                });
            }

            bool powiadomienieEmailOWydaniu = sprawdz.WezBool(IdPolaPrzewoznika.PekaesPowiadomienieEmailOWydaniu,0);
            string emailOWydaniu = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesEmailPowiadomieniaOWydaniu,0);
            if (powiadomienieEmailOWydaniu)
            {
                eksport.PowiadomienieEmail = true;
                eksport.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.EMAIL,
                    Wartosc = emailOWydaniu,
                    PowiadomienieOWydaniu = true
                });
            }

            bool powiadomienieSmsOPrzyjeciu = sprawdz.WezBool(IdPolaPrzewoznika.PekaesCzyPowiadomienieSmsOPrzyjeciu,0);
            string telefonOPrzyjeciu = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesTelefonPowiadomieniaSmsOPrzyjeciu,0);
            if(powiadomienieSmsOPrzyjeciu)
            {
                eksport.PowiadomienieSms = true;
                eksport.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.SMS,
                    Wartosc = telefonOPrzyjeciu,
                    PowiadomienieOPrzyjeciu = true
                });
            }

            bool powiadomnienieSmsOWydaniu = sprawdz.WezBool(IdPolaPrzewoznika.PekaesCzyPowiadomienieSmsOWydaniu,0);
            string telefonOWydaniu = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesTelefonPowiadomieniaSmsOWydaniu,0);
            if(powiadomnienieSmsOWydaniu)
            {
                eksport.PowiadomienieSms = true;
                eksport.Powiadomienia.Add(new PowiadomieniePekaes
                {
                    Typ = TypPowiadomieniaPekaes.SMS,
                    Wartosc = telefonOWydaniu,
                    PowiadomienieOWydaniu = true
                });
            }

            // These services are plain flags read at position 0, with no extra data.
            eksport.Wniesienie = sprawdz.WezBool(IdPolaPrzewoznika.PekaesWniesienie,0);
            eksport.Wwiezienie = sprawdz.WezBool(IdPolaPrzewoznika.PekaesWwiezienie,0);
            eksport.DokumentyZwrotne = sprawdz.WezBool(IdPolaPrzewoznika.PekaesDokumentyZwrotne,0);
            eksport.OdprawaCelna = sprawdz.WezBool(IdPolaPrzewoznika.PekaesOdprawaCelna,0);

            return eksport;
        }

        /// <summary>
        /// Builds the recipient from the source address; the symbol is the only value taken from a
        /// carrier field.
        /// </summary>
        static KontrahentPekaes GetOdbiorca(OdczytaneParametryStaleZeZrodla parametry, SprawdzService sprawdz)
        {
            var daneOdbiorcy = parametry.Odbiorca;
            KontrahentPekaes eksport = new KontrahentPekaes();
            eksport.Symbol = sprawdz.GetTekst(IdPolaPrzewoznika.PekaesOdbiorcaSymbol);
            eksport.Nazwa = daneOdbiorcy.Nazwa;
            eksport.KodKraju = daneOdbiorcy.KodKraju;
            eksport.KodPocztowy = daneOdbiorcy.KodPocztowy;
            eksport.Miasto = daneOdbiorcy.Miejscowosc;
            eksport.Ulica = daneOdbiorcy.Ulica;
            eksport.NumerDomu = daneOdbiorcy.NumerDomu;
            eksport.NumerLokalu = daneOdbiorcy.NumerLokalu;
            eksport.Email = daneOdbiorcy.Email;
            eksport.Telefon = daneOdbiorcy.Telefon;
            // The contact person is the surname, then the first name if it is not blank: surname
            // "A" and first name "B" give "A B", while a blank first name leaves only "A".
            eksport.OsKontaktowa = daneOdbiorcy.Nazwisko;
            if (!string.IsNullOrWhiteSpace(daneOdbiorcy.Imie))
                eksport.OsKontaktowa += " " + daneOdbiorcy.Imie;

            return eksport;
        }
    }
}
