/*
 * Builds a ListWza shipment record for one carrier account from parameters read from a source
 * document. It fills in the recipient, pickup place, sender, cash on delivery, parcels, the
 * delivery service and the extra services. GetList drives the process: it calls GetOdbiorca and
 * GetPaczki, which calls GetTypPaczki for each parcel. It then picks the service through
 * WybierzUslugeDlaMetodyOgolnej for the WysylamZAllegro method, or through UstalIdZMetody for any
 * other method, and only after that calls GetUslugiDodatkowe, which checks extras against the
 * chosen service. Field values are read through the SprawdzService built in the constructor, and
 * most problems are added to the shared message container instead of being thrown.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKAk;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    /// <summary>
    /// Holds one account, one export method and one message container for its whole life, so every
    /// list built by one instance uses the same account and reports into the same container.
    /// </summary>
    public class ListWzaEtykietaKonwerter
    {
        private readonly MetodaEksportuEnum _metoda;
        private readonly KontoWza _konto;
        private readonly IBledyPrzetwarzaniaKontener _komunikaty;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuOpakowania;
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Reads carrier field values by field id and, where given, a parcel index, and reports
        /// into the same message container as this class.
        /// </summary>
        private readonly SprawdzService _sprawdz;
        /// <summary>
        /// Separates codes in the extra-services field. For example, "A;B" yields the codes "A" and
        /// "B".
        /// </summary>
        private const char SeparatorUslugDodatkowych = ';';

        /// <summary>
        /// The pola argument is not kept; it is only handed to SprawdzService together with the
        /// account, the message container and the method.
        /// </summary>
        public ListWzaEtykietaKonwerter(
            MetodaEksportuEnum metoda,
            KontoWza kontoPelne, 
            IZawartoscPola pola, 
            IBledyPrzetwarzaniaKontener komunikaty, 
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania,
            IBazaUstawien bazaUstawien)
        {
            _metoda = metoda;
            _konto = kontoPelne ?? throw new ArgumentNullException(nameof(kontoPelne));
            _komunikaty = komunikaty ?? throw new ArgumentNullException(nameof(komunikaty));
            _mapowanieRodzajuOpakowania = mapowanieRodzajuOpakowania ?? throw new ArgumentNullException(nameof(mapowanieRodzajuOpakowania));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _sprawdz = new SprawdzService(pola, kontoPelne, komunikaty, metoda);
        }


        /// <summary>
        /// Assigns the list fields in a set order, because later steps read earlier results.
        /// UstalIdZMetody reads MetodaEksportu and the recipient country, and GetUslugiDodatkowe
        /// reads IdUslugi.
        /// </summary>
        public ListWza GetList(OdczytaneParametryStaleZeZrodla parametry)
        {
            var list = new ListWza();
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, _konto);
            list.MetodaEksportu = this._metoda;
            // A blank Guid field is replaced by a generated UUID, so the list always leaves here
            // with a non-blank Guid.
            list.Guid = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaGuidListu);
            if (string.IsNullOrWhiteSpace(list.Guid))
            {
                list.Guid = AllegroHelpers.GenerujUuid();
            }

            list.Odbiorca = GetOdbiorca(parametry);
            list.MiejscePodjecia = SerializacjaXml.KlonujSerializujac(_konto.MiejscePodjecia);
            // A non-blank pickup-point field overrides IdPunktuOdbioru on the pickup place taken
            // from the account. A blank field keeps the account's value.
            var idPunktuNadania = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaIdPunktuNadania);
            if (!string.IsNullOrWhiteSpace(idPunktuNadania))
            {
                list.MiejscePodjecia.IdPunktuOdbioru = idPunktuNadania;
            }
            list.Nadawca = SerializacjaXml.KlonujSerializujac(_konto.Nadawca);
            list.Referencja = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaReferencja);
            
            // The cash-on-delivery amount, currency and account number come from the source
            // parameters, while the express flag and account owner come from carrier fields. The
            // express flag is read at index 0.
            list.Pobranie.Kwota.Wartosc = parametry.Parametry.KwotaPobrania;
            list.Pobranie.Kwota.Waluta = parametry.Parametry.Waluta;
            list.Pobranie.Ekspres = _sprawdz.WezBool(IdPolaPrzewoznika.WzaPobranieExpress, 0);
            list.Pobranie.NumerKonta = parametry.Parametry.NumerKontaBankowego;
            list.Pobranie.WlasicielKonta = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaPobranieWlasicielRachunku);

            list.Paczki = GetPaczki(parametry);

            // idUslugi may be blank. Both branches below treat a blank id as "find the service
            // another way".
            string idUslugi = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaIdUslugi);
            if (this._metoda == MetodaEksportuEnum.WysylamZAllegro)
            {
                //specjalny program dla wysyłam z allegro
                var wybranaUsluga = WybierzUslugeDlaMetodyOgolnej(
                    idUslugi: idUslugi,
                    sposobDostawy: parametry.Parametry.Przewoznik,
                    czyPobranie: parametry.CzyZaPobraniem());
                // A null result has already been explained by WybierzUslugeDlaMetodyOgolnej. This
                // adds a general message, and no service is set.
                if (wybranaUsluga == null)
                {
                    _komunikaty.Add($"Nie udało się wyszukać usługi Wysyłam z Allegro dla sposobu dostawy: '{parametry.Parametry.Przewoznik}'");
                }
                else
                {
                    // A service found through the mapping is used only if the account also lists
                    // it among DostepneUslugi. Otherwise a message is added and the service stays
                    // unset.
                    var pasujaceUslugiDostepne = _konto.DostepneUslugi.Any(x => x.IdUslugi == wybranaUsluga.IdUslugi);
                    if (pasujaceUslugiDostepne)
                    {
                        list.UstawUsluge(wybranaUsluga);
                    }
                    else
                    {
                        _komunikaty.Add(
                            $"Na podstawie mapowania sposobu dostawy '{parametry.Parametry.Przewoznik}' wybrano z mapowania uslugę Wysyłam z Allegro: " +
                            $"{wybranaUsluga.NazwaUslugi}, ale nie jest ona dodana w koncie dostępowym '{_konto.Nazwa}'");
                    }
                }
            }
            else
            {
                UstalIdZMetody(idUslugi, list);
            }

            // Extra services run after the service choice. If no service was set,
            // GetUslugiDodatkowe reports this and returns an empty list.
            var uslugi = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaUslugiDodatkowe);
            if (!string.IsNullOrWhiteSpace(uslugi))
            {
                list.UslugiDodatkowe = GetUslugiDodatkowe(list.IdUslugi, uslugi);
            }

            // Insurance and the description only go on the list for accounts using the new API.
            // For the old API, GetPaczki stores a value and description on each parcel instead.
            if (this._konto.CzyNoweAPI)
            {
                list.Ubezpieczenie.Wartosc = parametry.Parametry.KwotaUbezpieczenia;
                list.Ubezpieczenie.Waluta = parametry.Parametry.Waluta;
                list.OpisPrzesylki = parametry.Parametry.OpisZawartosci;
            }

            return list;
        }

        /// <summary>
        /// Chooses a service by one of two routes. A non-blank idUslugi is looked up directly in
        /// the account and wins. Otherwise the mappings of the current settings profile are
        /// filtered by exact text equal to sposobDostawy and then by cash on delivery. Example: two
        /// mappings for "K", one with COD and one without, and a document with COD: the COD one is
        /// returned. Null means nothing suitable was found, and each null path adds its own
        /// message.
        /// </summary>
        private ReferencjaUslugiDostawyWza WybierzUslugeDlaMetodyOgolnej(string idUslugi, string sposobDostawy, bool czyPobranie)
        {
            //dla metody WYSLAM Z ALLEGRO - użytkownik nie wie jakie ma usługi i jaki format ID
            //nr UUID dla usługi = dlatego za pomocą mapowania ustalam 
            if (!string.IsNullOrWhiteSpace(idUslugi))
            {
                var usluga = _konto.SzukajUslugi(idUslugi);
                if (usluga == null)
                {
                    _komunikaty.Add($"W konfiguracji konta {_konto.Nazwa} nie ma zdefiniowanej uslugi dostawy o id: {idUslugi}");
                    return null;
                }
                else
                {
                    return usluga.GetReferencja();
                }
            }

            //poszukiwanie w usługach przypisanych do ustawień użytkownika
            var mapowania = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWza>(RodzajUstawienia.EtykietatorUstawieniaWzA)
                .Mapowania.Where(x => x.Tekst == sposobDostawy).ToList();

            if (mapowania.Count == 0)
            {
                _komunikaty.Add($"Nie udało się znaleźć mapowania kuriera na usługę Wysyłam z Allegro dla tekstu: {sposobDostawy}");
                return null;
            }
            else if (mapowania.Count == 1)
            {
                var jedyneMapowanie = mapowania.First();
                // With a single mapping, a mismatch in cash on delivery only adds a warning; that
                // mapping is still returned.
                if (jedyneMapowanie.CzyZaPobraniem() != czyPobranie)
                {
                    _komunikaty.Add($"Na liście mapowań usług dostawy Wysyłam z Allegro znaleziono jedną usługę {jedyneMapowanie.Referencja.NazwaUslugi}, ale występuje niezgodność obsługi pobrania: dokument = {czyPobranie}, usługa = {jedyneMapowanie.CzyZaPobraniem()}");
                }
                return jedyneMapowanie.Referencja;
            }
            else
            {
                // With several mappings, exactly one must match the document's cash-on-delivery
                // flag. Zero or more than one matches both give null with a message.
                var mapSpelniajaceWarunek = mapowania.Where(x => x.CzyZaPobraniem() == czyPobranie).ToList();
                if (mapSpelniajaceWarunek.Count == 0)
                {
                    _komunikaty.Add($"Dla sposobu dostawy '{sposobDostawy}' znaleziono kilka mapowań ({mapowania.Count}), jednak żadne z nich nie ma odpowiedniej obsługi pobrania: {czyPobranie}");
                    return null;
                }
                else if(mapSpelniajaceWarunek.Count > 1)
                {
                    _komunikaty.Add($"Dla sposobu dostawy '{sposobDostawy}' (pobranie: {czyPobranie})  znaleziono kilka mapowań ({mapSpelniajaceWarunek.Count})");
                    return null;
                }
                else if(mapSpelniajaceWarunek.Count == 1)
                {
                    return mapSpelniajaceWarunek.First().Referencja;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets list.IdUslugi or leaves it unset. An explicit id must exist in DostepneUslugi and
        /// also be among the services AllegroHelpers.GetUmowyDlaMetody allows for the method;
        /// otherwise a message is added and the method returns.
        /// </summary>
        private void UstalIdZMetody(string idUslugi, ListWza list)
        {
            if (!string.IsNullOrWhiteSpace(idUslugi))
            {
                var umowaPowiazana = _konto.DostepneUslugi.FirstOrDefault(x => x.IdUslugi == idUslugi);
                if (umowaPowiazana == null)
                {
                    _komunikaty.Add($"W danych konta dostępowego WzA: {_konto.Nazwa} nie ma usługi/umowy Allegro o  id: '{idUslugi}'");
                    return;
                }
                else
                {
                    var umowaPowiazanaPasuje = AllegroHelpers.GetUmowyDlaMetody(this._metoda, _konto.DostepneUslugi)
                        .FirstOrDefault(x => x.IdUslugi == idUslugi);

                    if (umowaPowiazanaPasuje != null)
                    {
                        list.IdUslugi = umowaPowiazanaPasuje.IdUslugi;
                        return;
                    }
                    else
                    {
                        _komunikaty.Add($"W danych konta dostępowego WZA: {_konto.Nazwa} nie ma usługi/umowy o id: '{idUslugi}', której można użyć dla metody: {_metoda}");
                        return;
                    }
                }
            }

            // Without an explicit id, it selects services for the method, the list's
            // cash-on-delivery state and the recipient country. This relies on GetList having set
            // MetodaEksportu, the payment fields and Odbiorca first.
            var umowyPasujace = AllegroHelpers.GetUmowyPrzewoznika(
                list.MetodaEksportu,
                list.CzyPobraniowy(),
                list.Odbiorca.Adres.KodKraju,
                _konto.DostepneUslugi);

            // No matching service at all throws, which ends GetList without a result. This is
            // unlike the other cases here, which only add messages.
            if (umowyPasujace == null || !umowyPasujace.Any())
            {
                throw new Exception($"Brak usług dostawy dla metody {_metoda} w koncie: {_konto.Nazwa}");
            }
            else if (umowyPasujace.Count > 1)
            {
                _komunikaty.Add($"Nie udało się dopasować uslugi dostawy dla metody: {_metoda}");
                _komunikaty.Add($"Zbyt wiele usług dostawy ({umowyPasujace.Count}) dla metody {_metoda} w koncie: {_konto.Nazwa}");
            }
            else
            {
                list.IdUslugi = umowyPasujace.First().IdUslugi;
            }
        }


        /// <summary>
        /// Returns the codes that the selected service allows, in input order. Codes are split on
        /// ';' without trimming. Example: "A;B" where the service allows only "A" returns ["A"] and
        /// reports "B". The input "A; B" would test " B" with its leading space.
        /// </summary>
        private List<string> GetUslugiDodatkowe(string idUslugiListu, string odczytaneKodyUslugDodatkowych)
        {
            if (string.IsNullOrWhiteSpace(idUslugiListu))
            {
                _komunikaty.Add($"Usługi dodatkowe '{odczytaneKodyUslugDodatkowych}' nie mogą być użyte - brak wybranej umowy ({idUslugiListu}) w koncie WZA: {_konto.Nazwa}");
                return new List<string>();
            }

            var kodyUslugDodatkowych = odczytaneKodyUslugDodatkowych.Split(SeparatorUslugDodatkowych);

            var umowa = _konto.DostepneUslugi.FirstOrDefault(x => x.IdUslugi == idUslugiListu);
            if (umowa == null)
            {
                _komunikaty.Add($"Nie znaleziono uslugi o id {idUslugiListu} w uslugach przypisanych do konta WZA: {_konto.Nazwa}");
                return new List<string>();
            }

            // Allowed names are compared by exact string equality. A code repeated in the input is
            // added once for each time it appears.
            var dostepne = umowa.UslugiDodatkowe.Select(x => x.Nazwa).Distinct().ToList();

            var wybrane = new List<string>();
            foreach (var usl in kodyUslugDodatkowych)
            {
                if (dostepne.Contains(usl))
                {
                    wybrane.Add(usl);
                }
                else
                {
                    _komunikaty.Add($"Brak dozwolonej usługi dodatkowej {usl} dla umowy: {umowa} w koncie: {_konto.Nazwa}");
                }
            }

            return wybrane;
        }

        /// <summary>
        /// Expands each source parcel entry into Liczba identical PaczkaWza items. Example: entries
        /// with Liczba 2 and 1 give three parcels. A Liczba of 0 or less adds none. Index i is the
        /// entry's position, not the position of the produced parcel, so all copies of an entry
        /// read the same per-index fields.
        /// </summary>
        private List<PaczkaWza> GetPaczki(OdczytaneParametryStaleZeZrodla parametry)
        {
            if (parametry.Paczki == null || !parametry.Paczki.Any())
            {
                return new List<PaczkaWza>(); 
            }

            var list = new List<PaczkaWza>();
            for(int i = 0; i < parametry.Paczki.Count; i++)
            {
                var paczka = parametry.Paczki[i];
                for (int k = 0; k < paczka.Liczba; k++)
                {
                    var paczkaWza = new PaczkaWza();

                    paczkaWza.Typ = GetTypPaczki(paczka, i);
                    // Weight is copied as it is, while the three dimensions are passed through
                    // Zaokraglanie.WGoreDoCalkowitej.
                    paczkaWza.Waga = paczka.Waga;
                    paczkaWza.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Dlugosc);
                    paczkaWza.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Szerokosc);
                    paczkaWza.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(paczka.Wysokosc);

                    if (!_konto.CzyNoweAPI)
                    {
                        //gdy używamy dawnego 
                        //starego api
                        paczkaWza.Wartosc.Wartosc = _sprawdz.WezDecimal(IdPolaPrzewoznika.WzaPaczkaWartosc, i);
                        var waluta = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaPaczkaWartoscWaluta, i);
                        // An empty currency field falls back to the document's currency.
                        paczkaWza.Wartosc.Waluta = !string.IsNullOrEmpty(waluta) ? waluta : parametry.Parametry.Waluta;
                        paczkaWza.Opis = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaPaczkaOpis, i);
                    }


                    list.Add(paczkaWza);
                }
            }
            return list;
        }

        /// <summary>
        /// Gets the parcel type from one of three sources. An empty Rodzaj reads the carrier field
        /// at the given index. A Rodzaj from a dictionary goes through the packaging-type mapping
        /// for this carrier interface. Any other text is parsed as an enum name.
        /// </summary>
        private TypPaczkiWza GetTypPaczki(OdczytaneParametryPaczki paczka, int index)
        {
            if (string.IsNullOrWhiteSpace(paczka.Rodzaj))
            {
                return _sprawdz.WezEnum<TypPaczkiWza>(IdPolaPrzewoznika.WzaPaczkaRodzaj, index);
            }
            else
            {
                if (paczka.RodzajZeSlownika)
                {
                    return _sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuWza>(paczka.Rodzaj, index, this._mapowanieRodzajuOpakowania, InterfejsPrzewoznika.WysylamZAllegro).Typ;
                }
                else
                {
                    // Enum.TryParse is case-sensitive in this overload. It also accepts numeric
                    // text, which succeeds even for a number that names no member.
                    if (Enum.TryParse(paczka.Rodzaj, out TypPaczkiWza wynik))
                    {
                        //skoro podany tekst to odczytaj ze zmiennej
                        return wynik;
                    }
                    else
                    {
                        _komunikaty.Add($"Nieprawidłowy rodzaj paczki: {paczka.Rodzaj}");
                        // An unknown kind is reported and falls back to Paczka, so the parcel is
                        // still created.
                        return TypPaczkiWza.Paczka;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the recipient from the source data. The first name is appended after the surname
        /// with a space, so a surname "X" and a first name "Y" give "X Y". A blank first name
        /// leaves the surname unchanged.
        /// </summary>
        private KontrahentWza GetOdbiorca(OdczytaneParametryStaleZeZrodla parametry)
        {
            var odbiorca = new KontrahentWza();
            odbiorca.NazwaFirmy = parametry.Odbiorca.Nazwa;
            odbiorca.Nazwisko = parametry.Odbiorca.Nazwisko;
            if (!string.IsNullOrWhiteSpace(parametry.Odbiorca.Imie))
            {
                odbiorca.Nazwisko = odbiorca.Nazwisko + " " + parametry.Odbiorca.Imie;
            }
            odbiorca.Email = parametry.Odbiorca.Email;
            odbiorca.Telefon = parametry.Odbiorca.Telefon;
            odbiorca.Adres = new AdresWza();
            odbiorca.Adres.KodKraju = parametry.Odbiorca.KodKraju;
            odbiorca.Adres.KodPocztowy = parametry.Odbiorca.KodPocztowy;
            odbiorca.Adres.Miasto = parametry.Odbiorca.Miejscowosc;
            // The street is taken from GetUlicaNumerDomu on the source recipient, not assembled
            // here from separate parts.
            odbiorca.Adres.Ulica = parametry.Odbiorca.GetUlicaNumerDomu();
            odbiorca.Adres.Stan = parametry.Odbiorca.Region;
            // The recipient's pickup-point id is read from its own carrier field, separate from
            // the sender-side point set on MiejscePodjecia in GetList.
            odbiorca.IdPunktuOdbioru = _sprawdz.GetTekst(IdPolaPrzewoznika.WzaIdPunktuOdbioru);

            return odbiorca;
        }

    }
}
