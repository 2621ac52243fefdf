/*
 * Turns the parameters read from a source for one shipment into a DHL24 list. GetList fills the
 * shipment-level data from the account, the recipient and the carrier fields, then expands the
 * package records through GetPodpaczki, which resolves each package type with GetTypPaczki. All
 * carrier-specific values are read through one SprawdzService, which is bound to the account, the
 * field contents and the error container. When there are no packages, the error is recorded in
 * BledyPrzetwarzania rather than thrown, so callers should read that container after GetList
 * returns.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class ListDhl24EtykietaKonwerter
    {
        readonly IZawartoscPola _pola;
        private readonly SprawdzService _sprawdz;
        private readonly KontoDhl24 _konto;
        /// <summary>
        /// This is public so callers can read the errors collected while this instance builds
        /// lists. The same container instance is handed to SprawdzService.
        /// </summary>
        public readonly IBledyPrzetwarzaniaKontener BledyPrzetwarzania;
        readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuOpakowania;

        /// <summary>
        /// Every dependency is required, and a null one throws ArgumentNullException.
        /// </summary>
        public ListDhl24EtykietaKonwerter(IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania, KontoDhl24 konto)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _pola = pola ?? throw new ArgumentNullException(nameof(pola));
            BledyPrzetwarzania = bledyPrzetwarzania ?? throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            _mapowanieRodzajuOpakowania = mapowanieRodzajuOpakowania ?? throw new ArgumentNullException(nameof(mapowanieRodzajuOpakowania));
            // The service is created only after the null checks above, so it never receives a null
            // account, field source or error container. It is tied to MetodaEksportuEnum.Dhl24 for
            // every read made by this instance.
            _sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, MetodaEksportuEnum.Dhl24);
        }

        public ListDhl24 GetList(OdczytaneParametryStaleZeZrodla parametry)
        {
            ListDhl24 list = new ListDhl24();
            // Source data and the account are stored with the current local time. DataOdbioru
            // below takes today's date, so the pickup is dated to the day the list is built.
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, _konto);
            list.MetodaEksportu = MetodaEksportuEnum.Dhl24;

            list.NumerPlatnika = _konto.NumerKlienta;
            // The sender comes from the account through KlonujSerializujac rather than by
            // assigning the account's reference directly.
            list.Nadawca = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(_konto.Nadawca);
            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            list.DataOdbioru = DateTime.Today;
            list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
            list.KwotaUbezpieczenia = parametry.Parametry.KwotaUbezpieczenia;
            list.Zawartosc = parametry.Parametry.OpisZawartosci;
            list.Mpk = _sprawdz.GetTekst(IdPolaPrzewoznika.Dhl24Mpk);
            // The format, the text fields and the pickup range are single shipment-level fields,
            // read without a package index.
            list.FormatEtykiety = _sprawdz.WezEnum<FormatEtykietyDhl>(IdPolaPrzewoznika.Dhl24FormatEtykiety);
            list.Komentarz = _sprawdz.GetTekst(IdPolaPrzewoznika.Dhl24Komentarz);
            list.NumerReferencyjny = _sprawdz.GetTekst(IdPolaPrzewoznika.Dhl24NumerReferencyjny);
            list.PoczatekZakresuOdbioru = _sprawdz.GetTekst(IdPolaPrzewoznika.Dhl24PoczatekZakresuOdbioru);
            list.KoniecZakresuOdbioru = _sprawdz.GetTekst(IdPolaPrzewoznika.Dhl24KoniecZakresuOdbioru);

            // With no packages the error is only recorded. The list is still returned with its
            // services filled, and Podpaczki keeps whatever value a new ListDhl24 gives it.
            if (parametry.CzySaPaczki())
            {
                list.Podpaczki = GetPodpaczki(parametry.Paczki);
            }
            else
            {
                BledyPrzetwarzania.Add("Brak danych o paczkach.");
            }

            list.Uslugi = new UslugiDhl24
            {
                TypUslugiPrzewozowej = _sprawdz.WezEnum<TypUslugiDhl24>(IdPolaPrzewoznika.Dhl24TypUslugiPrzewozowej),
                Preawizacja = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24Preawizacja),
                InformacjaPrzedDoreczeniem = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24InformacjaPrzedDoreczeniem),
                PotwierdzenieDoreczenia = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24PotwierdzenieDoreczenia),
                Doreczenie1722 = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24Doreczenie1722)
            };

            return list;
        }

        /// <summary>
        /// Each record is expanded into Liczba subpackages, so records with Liczba 2 and 1 give
        /// three entries, and a record with Liczba 0 or less adds none. Carrier fields are read
        /// with the record index i, not the copy index j, so copies of one record share those
        /// values: in the example, the first two entries both read index 0.
        /// </summary>
        public List<PodpaczkaDhl24> GetPodpaczki(List<OdczytaneParametryPaczki> rekordy)
        {
            // Unlike the DPD converter, a null list is rejected here. GetList only calls this
            // method when CzySaPaczki holds.
            if (rekordy == null)
            {
                throw new ArgumentNullException(nameof(rekordy));
            }

            List<PodpaczkaDhl24> wynik = new List<PodpaczkaDhl24>();
            for (int i = 0; i < rekordy.Count; i++)
            {
                OdczytaneParametryPaczki paczka = rekordy[i];
                for (int j = 0; j < paczka.Liczba; j++)
                {
                    PodpaczkaDhl24 podpaczka = new PodpaczkaDhl24
                    {
                        Liczba = _sprawdz.WezInt(IdPolaPrzewoznika.Dhl24PaczkaLiczbaOpakowan, i),
                        Waga = paczka.Waga.WGoreDoCalkowitej(),
                        Dlugosc = paczka.Dlugosc.WGoreDoCalkowitej(),
                        Szerokosc = paczka.Szerokosc.WGoreDoCalkowitej(),
                        Wysokosc = paczka.Wysokosc.WGoreDoCalkowitej(),
                        Typ = GetTypPaczki(paczka.Rodzaj, i, paczka.RodzajZeSlownika),
                        CzyNiestandard = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24PaczkaNiestandard, i),
                        ZwrotPalet = _sprawdz.WezBool(IdPolaPrzewoznika.Dhl24PaczkaZwrotPalet, i),
                    };

                    // A field value of 0 is replaced with 1, so such an entry counts one parcel.
                    // Any other value is kept as read.
                    if (podpaczka.Liczba == 0)
                        podpaczka.Liczba = 1;

                    wynik.Add(podpaczka);
                }
            }

            return wynik;
        }

        /// <summary>
        /// The record index is passed through so that any field read or error for this type refers
        /// to the right record.
        /// </summary>
        TypPaczkiDhl24 GetTypPaczki(string wierszRodzaj, int index, bool wierszRodzajZeSlownika)
        {
            // A blank type defaults to Paczka without consulting any field or mapping.
            if (string.IsNullOrWhiteSpace(wierszRodzaj))
                return TypPaczkiDhl24.Paczka;

            // Types flagged as coming from the dictionary go through the packaging-type mapping
            // for the DHL carrier interface and yield the mapped Typ. Any other text is handed to
            // WezEnum as a TypPaczkiDhl24, under the label "Rodzaj paczki".
            if (wierszRodzajZeSlownika)
            {
                var rodzaj = _sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuDhl24>(wierszRodzaj, index, _mapowanieRodzajuOpakowania, DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Dhl);
                return rodzaj.Typ;
            }
            else
            {
                return _sprawdz.WezEnum<TypPaczkiDhl24>(wierszRodzaj, "Rodzaj paczki", index);
            }
        }


        /// <summary>
        /// Copies the recipient address field by field; Miejscowosc becomes Miasto.
        /// </summary>
        KontrahentDhl24 GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            KontrahentDhl24 odbiorca = new KontrahentDhl24();
            odbiorca.Nazwa = parametry.Nazwa;
            odbiorca.Nazwisko = parametry.Nazwisko;
            // The first name is appended to Nazwa, not to Nazwisko: Nazwa "X" with Imie "Y" gives
            // "X Y". The DPD converter appends it to the surname instead.
            if (!string.IsNullOrWhiteSpace(parametry.Imie))
                odbiorca.Nazwa += " " + parametry.Imie;
            odbiorca.Email = parametry.Email;
            odbiorca.Telefon = parametry.Telefon;
            odbiorca.KodKraju = parametry.KodKraju;
            odbiorca.KodPocztowy = parametry.KodPocztowy;
            odbiorca.Miasto = parametry.Miejscowosc;
            odbiorca.Ulica = parametry.Ulica;
            odbiorca.NumerDomu = parametry.NumerDomu;
            odbiorca.NumerLokalu = parametry.NumerLokalu;
            return odbiorca;
        }

    }
}
