/*
 * Builds InPost ShipX shipment objects from one source document, using the document's read
 * parameters, the carrier account and the label field values. GetListInPost dispatches on the
 * export method to one of five builders. Each builder creates its own ListInPostShipX subtype,
 * stores the source data and account on it, and opens a SprawdzService over the fields, account,
 * message container and method. It then fills in the service, sender, recipient, cash on delivery,
 * insurance, parcels and text fields. The parcel-locker builders also load file settings and can
 * derive the locker size template from the first parcel's dimensions; failures there are logged
 * and reported to the container instead of being rethrown.
 */
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKA.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    /// <summary>
    /// Stateless converter: every call builds a new list object, and all context arrives through
    /// parameters.
    /// </summary>
    public static class ListInPostShipXKonwerter
    {
        /// <summary>
        /// Entry point. Each supported MetodaEksportuEnum value maps to exactly one builder.
        /// bazaPlikowa is forwarded only to the two parcel-locker builders, because only they read
        /// settings files.
        /// </summary>
        public static ListInPostShipX GetListInPost(MetodaEksportuEnum metoda,
            PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX kontoPelne,
            IZawartoscPola pola,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowa,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
                return InPostShipXKurier(metoda, parametry, kontoPelne, pola, bledyPrzetwarzania);

            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
                return DoInPostShipXPaczkomaty(metoda, parametry, kontoPelne, pola, bledyPrzetwarzania, bazaPlikowa);

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
                return DoInPostShipXAllegroPaczkomaty(metoda, parametry, kontoPelne, pola, bazaPlikowa, bledyPrzetwarzania);

            if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
                return DoInPostShipXAllegroKurier(metoda, parametry, kontoPelne, pola, bledyPrzetwarzania);

           if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
                return DoInPostShipXAllegroPolecony(metoda, parametry, kontoPelne, pola, bledyPrzetwarzania);

            // Any export method not matched above ends here, so adding a new ShipX method means
            // adding a branch here as well.
            throw new NotImplementedException("Brak obsługi metody: " + metoda);
        }

        /// <summary>
        /// Builds an Allegro registered-letter shipment. The service is fixed to PoleconyAllegro
        /// and is not read from a field; only the dispatch method, reference, notes and the two
        /// Allegro identifiers come from fields.
        /// </summary>
        private static ListInPostShipX DoInPostShipXAllegroPolecony(MetodaEksportuEnum metoda, PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX konto, IZawartoscPola pola, IBledyPrzetwarzaniaKontener komunikaty)
        {

            ListInPostMiniPaczkaAllegro list = new ListInPostMiniPaczkaAllegro
            {
                MetodaEksportu = metoda,
            };
            // This builder and the Allegro courier builder stamp the source data with
            // parametry.DataImportu, while the other three builders pass DateTime.Now.
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            // The same message container given to this builder is handed to SprawdzService, so its
            // field lookups and this method's own messages end up in one place.
            SprawdzService sprawdz = new SprawdzService(pola, konto, komunikaty, metoda);
            list.Usluga = UslugaInPostShipX.PoleconyAllegro;
            list.Nadawca = konto.Nadawca;
            // The trailing 0 is the index argument; GetPaczki passes a parcel-group index in the
            // same position, so document-level fields are read at index 0.
            list.SposobNadania = sprawdz.WezEnum<SposobNadaniaPrzesylki>(IdPolaPrzewoznika.InPostShipXAllegroPoleconySposobNadania, 0);

            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            list.Pobranie = GetPobranie(parametry.Parametry);
            list.Ubezpieczenie = GetUbezpieczenie(parametry.Parametry);
            // Parcels are expanded per unit by GetPaczki, so this letter list can hold several
            // sub-parcels if the source lists more than one.
            list.Podpaczki = GetPaczki(parametry.Paczki, sprawdz);

            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPoleconyReferencja);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPoleconyUwagi);
            list.IdTransakcjiAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPoleconyIdTransakcji);
            list.IdUzytkownikaAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPoleconyIdSprzedajacego);

            return list;
        }
        /// <summary>
        /// Allegro courier variant. It has the same steps and order as the registered-letter
        /// builder, with the service fixed to KurierAllegro and its own set of field identifiers.
        /// </summary>
        private static ListInPostShipX DoInPostShipXAllegroKurier(MetodaEksportuEnum metoda, PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX konto, IZawartoscPola pola, IBledyPrzetwarzaniaKontener komunikaty)
        {
            ListInPostShipXKurierAllegro list = new ListInPostShipXKurierAllegro
            {
                MetodaEksportu = metoda,
            };
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, konto);
            SprawdzService sprawdz = new SprawdzService(pola, konto, komunikaty, metoda);
            list.Usluga = UslugaInPostShipX.KurierAllegro;
            list.Nadawca = konto.Nadawca;
            list.SposobNadania = sprawdz.WezEnum<SposobNadaniaPrzesylki>(IdPolaPrzewoznika.InPostShipXAllegroKurierSposobNadania, 0);

            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            list.Pobranie = GetPobranie(parametry.Parametry);
            list.Ubezpieczenie = GetUbezpieczenie(parametry.Parametry);
            list.Podpaczki = GetPaczki(parametry.Paczki, sprawdz);

            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroKurierReferencja);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroKurierUwagi);
            list.IdTransakcjiAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroKurierIdTransakcji);
            list.IdUzytkownikaAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroKurierIdSprzedajacego);

            return list;
        }

        /// <summary>
        /// Plain courier. This is the only builder whose Usluga comes from a field
        /// (InPostShipXKurierSerwis) and not from a constant, and the only one that fills
        /// UslugiDodatkowe.
        /// </summary>
        private static ListInPostShipX InPostShipXKurier(MetodaEksportuEnum metoda, PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX konto, IZawartoscPola pola, IBledyPrzetwarzaniaKontener komunikaty)
        {
            ListInPostKurier list = new ListInPostKurier
            {
                MetodaEksportu = metoda
            };
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            SprawdzService sprawdz = new SprawdzService(pola, konto, komunikaty, metoda);
            list.Usluga = sprawdz.WezEnum<UslugaInPostShipX>(IdPolaPrzewoznika.InPostShipXKurierSerwis, 0);
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);

            list.Pobranie = GetPobranie(parametry.Parametry);
            list.Ubezpieczenie = GetUbezpieczenie(parametry.Parametry);
            list.Podpaczki = GetPaczki(parametry.Paczki, sprawdz);

            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXKurierReferencja);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXKurierUwagi);
            // A new UslugiDodatkoweShipX is created on every call; the Saturday delivery, e-mail
            // and SMS flags are each read as booleans at index 0.
            list.UslugiDodatkowe = new UslugiDodatkoweShipX();
            list.UslugiDodatkowe.DoreczeneiWSobote = sprawdz.WezBool(IdPolaPrzewoznika.InPostShipXKurierDoreczenieWSobote, 0);
            list.UslugiDodatkowe.SerwisEmail = sprawdz.WezBool(IdPolaPrzewoznika.InPostShipXKurierSerwisEmail, 0);
            list.UslugiDodatkowe.SerwisSms = sprawdz.WezBool(IdPolaPrzewoznika.InPostShipXKurierSerwisSma, 0);

            return list;
        }

        /// <summary>
        /// Standard parcel-locker shipment. The target and sending locker codes come from fields,
        /// and the single sub-parcel carries only a size template (Szablon), never weight or
        /// dimensions.
        /// </summary>
        private static ListInPostShipX DoInPostShipXPaczkomaty(MetodaEksportuEnum metoda, PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX konto, IZawartoscPola pola, IBledyPrzetwarzaniaKontener komunikaty, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowa)
        {
            ListInPostPaczkomaty list = new ListInPostPaczkomaty();
            list.MetodaEksportu = metoda;
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            SprawdzService sprawdz = new SprawdzService(pola, konto, komunikaty, metoda);


            list.Usluga = UslugaInPostShipX.PaczkomatyStandard;
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            list.PaczkomatDocelowy = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXPaczkomatyPaczkomatDocelowy);
            list.PaczkomatNadawczy = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXPaczkomatyPaczkomatNadawczy);
            list.SposobNadania = sprawdz.WezEnum<SposobNadaniaPrzesylki>(IdPolaPrzewoznika.InPostShipXPaczkomatySposobNadania, 0);
            list.Pobranie = GetPobranie(parametry.Parametry);
            list.Ubezpieczenie = GetUbezpieczenie(parametry.Parametry);

            // A missing parcel list is only reported, and building continues. In that case no
            // sub-parcel is added further down, and the template falls back to the field value.
            if (!parametry.CzySaPaczki())
                komunikaty.Add("Brak danych o paczkach dla tego dokumentu.");

            // Settings are loaded from the file named by NAZWA_PLIKU each time this runs. They
            // decide whether the template comes from the dimensions or from a field.
            var ustawienia = bazaPlikowa.ZPliku<UstawieniaInpostPaczkomatyEtykietator>(UstawieniaInpostPaczkomatyEtykietator.NAZWA_PLIKU);
            string tekstPaczkomat = string.Empty;
            // Automatic sizing runs only when the setting is on and parcels exist, so Paczki[0] is
            // read only after CzySaPaczki() has returned true.
            if (ustawienia.RozpoznanieTypuPaczkiZRozmiaru && parametry.CzySaPaczki())
            {
                // The multi-parcel case only adds a message and does not stop. For example, two
                // groups, or one group with Liczba 3, still get a template computed from the first
                // group's dimensions.
                if (parametry.Paczki.Count > 1 || parametry.Paczki[0].Liczba > 1)
                {
                    komunikaty.Add($"Automatyczne wyznaczenie gabarytu na podstawie wymiarów jest możliwe tylko dla przesyłek jednopaczkowych. Znaleziono podpaczek: {parametry.Paczki.Count}, liczba: {parametry.Paczki[0].Liczba}." +
                        Environment.NewLine + $"Obiekt: {parametry.Parametry.IdObiektu}, numer: {parametry.Parametry.NumerObiektu}");
                }
                // The calculator is built from the size limits in the settings file. Any exception
                // it throws, for example when the dimensions fit no size, is caught below.
                ObliczanieGabarytuPaczkomatu gabarytPaczkomatu = new ObliczanieGabarytuPaczkomatu(ustawienia.MaksymalneWymiaryGabarytow);
                try
                {
                    // The enum result is turned into text with ToString, so the template stored on
                    // the parcel is the enum member's name.
                    tekstPaczkomat = gabarytPaczkomatu.WyznaczGabarytPaczkomatu(parametry.Paczki[0].Dlugosc, parametry.Paczki[0].Szerokosc, parametry.Paczki[0].Wysokosc).ToString();
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and its message added to the container.
                    // tekstPaczkomat then stays string.Empty, and the sub-parcel below is created
                    // with an empty template.
                    Loger.Instance.ZalogujBlad(ex);
                    komunikaty.Add(ex.Message);
                }
            }
            else
                tekstPaczkomat = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXPaczkomatyGabaryt);

            // At most one sub-parcel, with Id 1, whatever the number of source parcels.
            list.Podpaczki = new List<PodpaczkaInPostShipX>();
            if (parametry.CzySaPaczki())
                list.Podpaczki.Add(new PodpaczkaInPostShipX
                {
                    Id = 1,
                    Szablon = tekstPaczkomat
                });

            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXPaczkomatyReferencja);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXPaczkomatyUwagi);

            return list;
        }

        /// <summary>
        /// Allegro parcel-locker variant. It differs from the standard one by its settings file
        /// type, its field identifiers and the two Allegro identifiers it fills. It also adds no
        /// message when parcels are missing.
        /// </summary>
        private static ListInPostShipX DoInPostShipXAllegroPaczkomaty(MetodaEksportuEnum metoda, PARAMETRY.OdczytaneParametryStaleZeZrodla parametry, KontoInPostShipX konto, IZawartoscPola pola, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaPlikowa, IBledyPrzetwarzaniaKontener komunikaty)
        {
            ListInPostPaczkomatyAllegro list = new ListInPostPaczkomatyAllegro();
            list.MetodaEksportu = metoda;
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            SprawdzService sprawdz = new SprawdzService(pola, konto, komunikaty, metoda);

            list.Usluga = UslugaInPostShipX.PaczkomatyAllegro;
            list.Nadawca = konto.Nadawca;
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            list.PaczkomatDocelowy = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyPaczkomatDocelowy);
            list.PaczkomatNadawczy = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyPaczkomatNadawczy);
            list.SposobNadania = sprawdz.WezEnum<SposobNadaniaPrzesylki>(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatySposobNadania, 0);
            list.Pobranie = GetPobranie(parametry.Parametry);
            list.Ubezpieczenie = GetUbezpieczenie(parametry.Parametry);

            var ustawienia = bazaPlikowa.ZPliku<UstawieniaInpostAllegroPaczkomatyEtykietator>(UstawieniaInpostAllegroPaczkomatyEtykietator.NAZWA_PLIKU);
            string tekstPaczkomat = string.Empty;
            // The same sizing rules as the standard locker builder apply here, with the limits
            // taken from the Allegro settings file.
            if (ustawienia.RozpoznanieTypuPaczkiZRozmiaru && parametry.CzySaPaczki())
            {
                if (parametry.Paczki.Count > 1 || parametry.Paczki[0].Liczba > 1)
                {
                    komunikaty.Add($"Automatyczne wyznaczenie gabarytu na podstawie wymiarów jest możliwe tylko dla przesyłek jednopaczkowych. Znaleziono podpaczek: {parametry.Paczki.Count}, liczba: {parametry.Paczki[0].Liczba}." +
                        Environment.NewLine + $"Obiekt: {parametry.Parametry.IdObiektu}, numer: {parametry.Parametry.NumerObiektu}");
                }
                ObliczanieGabarytuPaczkomatu gabarytPaczkomatu = new ObliczanieGabarytuPaczkomatu(ustawienia.MaksymalneWymiaryGabarytow);
                try
                {
                    tekstPaczkomat = gabarytPaczkomatu.WyznaczGabarytPaczkomatu(parametry.Paczki[0].Dlugosc, parametry.Paczki[0].Szerokosc, parametry.Paczki[0].Wysokosc).ToString();
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    komunikaty.Add(ex.Message);
                }
            }
            else
                tekstPaczkomat = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyGabaryt);

            // Unlike the standard locker builder, this one always adds exactly one sub-parcel,
            // even when the source has no parcels; its template is then the field value.
            list.Podpaczki = new List<PodpaczkaInPostShipX>() { new PodpaczkaInPostShipX { Id = 1, Szablon = tekstPaczkomat } };

            list.Referencja = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyReferencja);
            list.Uwagi = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyUwagi);
            list.IdUzytkownikaAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyIdSprzedajacego);
            list.IdTransakcjiAllegro = sprawdz.GetTekst(IdPolaPrzewoznika.InPostShipXAllegroPaczkomatyIdTransakcji);

            return list;
        }

        /// <summary>
        /// Expands parcel groups into individual sub-parcels with consecutive Ids starting at 1.
        /// Example: groups with Liczba 2 and 3 give five sub-parcels, Ids 1 to 5. The first two
        /// read the non-standard flag at index 0, and the last three at index 1.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPaczki(List<PARAMETRY.OdczytaneParametryPaczki> parametry, SprawdzService sprawdz)
        {
            List<PodpaczkaInPostShipX> podpaczki = new List<PodpaczkaInPostShipX>();
            int id = 1;
            for (int i = 0; i < parametry.Count; i++)
            {
                var parPaczek = parametry[i];
                // A group whose Liczba is zero or negative adds nothing and does not advance the
                // Id counter.
                for (int p = 0; p < parPaczek.Liczba; p++)
                {
                    PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();
                    podpaczka.Waga = parPaczek.Waga;
                    // The non-standard flag is read per group index i, not per unit, so every unit
                    // in a group shares the same value. The courier field identifier is used for
                    // every method that calls this helper.
                    podpaczka.CzyNiestandard = sprawdz.WezBool(IdPolaPrzewoznika.InPostShipXKurierPaczkaNiestandard, i);
                    podpaczka.Dlugosc = parPaczek.Dlugosc;
                    podpaczka.Szerokosc = parPaczek.Szerokosc;
                    podpaczka.Wysokosc = parPaczek.Wysokosc;
                    podpaczka.Id = id++;
                    podpaczki.Add(podpaczka);
                }
            }
            return podpaczki;
        }

        /// <summary>
        /// Insurance and cash on delivery (below) are built the same way and share the document's
        /// single currency, Waluta.
        /// </summary>
        private static KwotaInPost GetUbezpieczenie(PARAMETRY.OdczytaneParametrowZeZrodla parametry)
        {
            return new KwotaInPost()
            {
                Kwota = parametry.KwotaUbezpieczenia,
                Waluta = parametry.Waluta
            };
        }

        private static KwotaInPost GetPobranie(PARAMETRY.OdczytaneParametrowZeZrodla parametry)
        {
            return new KwotaInPost()
            {
                Kwota = parametry.KwotaPobrania,
                Waluta = parametry.Waluta
            };
        }

        /// <summary>
        /// Copies the recipient into the ShipX contractor shape. Nazwa fills both Nazwa and
        /// NazwaFirmy, and first and last name are copied as they are.
        /// </summary>
        private static KontrahentInPostShipX GetOdbiorca(PARAMETRY.OdczytanyAdresOdbiorcyZeZrodla daneOdbiorcy)
        {
            KontrahentInPostShipX kontrahent = new KontrahentInPostShipX();
            kontrahent.Nazwa = daneOdbiorcy.Nazwa;
            kontrahent.NazwaFirmy = daneOdbiorcy.Nazwa;
            kontrahent.Nazwisko = daneOdbiorcy.Nazwisko;
            kontrahent.Imie = daneOdbiorcy.Imie;
            kontrahent.Email = daneOdbiorcy.Email;
            kontrahent.Telefon = daneOdbiorcy.Telefon;
            kontrahent.Adres = new AdresInPostShipX();
            kontrahent.Adres.KodKraju = daneOdbiorcy.KodKraju;
            kontrahent.Adres.KodPocztowy = daneOdbiorcy.KodPocztowy;
            kontrahent.Adres.Miejscowosc = daneOdbiorcy.Miejscowosc;
            kontrahent.Adres.Ulica = daneOdbiorcy.Ulica;
            kontrahent.Adres.NumerDomu = daneOdbiorcy.NumerDomu;
            // A flat number that is not blank is appended after a slash: house "12" and flat "4"
            // give "12/4". If the house number is null, C# concatenation treats it as empty and
            // the result is "/4".
            if (!string.IsNullOrWhiteSpace(daneOdbiorcy.NumerLokalu))
                kontrahent.Adres.NumerDomu += "/" + daneOdbiorcy.NumerLokalu;
            return kontrahent;
        }
    }
}
