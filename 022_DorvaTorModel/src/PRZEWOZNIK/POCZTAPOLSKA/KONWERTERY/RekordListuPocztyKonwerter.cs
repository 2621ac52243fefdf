/*
 * Turns postal shipment objects of many concrete types into one flat RekordListuPoczty record.
 * KonwertujZUstawienienNumerowPaczek checks the exact runtime type and hands the object to a
 * per-type converter. Each converter copies the fields its type carries and leaves the rest at the
 * record's defaults. Some converters also build sub-parcel records. Three of them (business,
 * pallet and the Valrovia2021 courier type) look up each sub-parcel's number in the supplied list
 * of prepared parcels through SprawdzCzyJestNumerPaczki. KonwertujBezNumerowPaczek runs the same
 * dispatch without that list, so those sub-parcels get empty numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    public static class RekordListuPocztyKonwerter
    {
        /// <summary>
        /// Passing null as the parcel list makes SprawdzCzyJestNumerPaczki return an empty string
        /// for every sub-parcel, so records come out with blank sub-parcel numbers.
        /// </summary>
        public static RekordListuPoczty KonwertujBezNumerowPaczek(PrzesylkaType przesylka)
        {
            return KonwertujZUstawienienNumerowPaczek(przesylka, null);
        }

        /// <summary>
        /// Dispatch compares the exact runtime type with ==, so a subclass of a listed type matches
        /// no branch and ends in the exception; because every test is an exact match, the order of
        /// the checks does not change the result. A null przesylka fails at GetType with
        /// NullReferenceException. listaPaczek is used only by the business, pallet and
        /// Valrovia2021 courier branches.
        /// </summary>
        public static RekordListuPoczty KonwertujZUstawienienNumerowPaczek(PrzesylkaType przesylka, List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> listaPaczek)
        {
            Type typPrzesylki = przesylka.GetType();
            if (typPrzesylki == typeof(PrzesylkaPoleconaKrajowaType))
            {
                return Konwertuj((PrzesylkaPoleconaKrajowaType)przesylka);
            }
            else if (typPrzesylki == typeof(PrzesylkaBiznesowaType))
            {
                return DoPrzesylkaBiznesowa((PrzesylkaBiznesowaType)przesylka, listaPaczek);
            }
            else if (typPrzesylki == typeof(PrzesylkaFirmowaPoleconaType))
            {
                return Konwertuj((PrzesylkaFirmowaPoleconaType)przesylka);
            }
            else if (typPrzesylki == typeof(UslugaKurierskaType))
            {
                return Konwertuj((UslugaKurierskaType)przesylka);
            }
            else if (typPrzesylki == typeof(PaczkaMiniType))
            {
                return Konwertuj((PaczkaMiniType)przesylka);
            }
            else if (typPrzesylki == typeof(PaczkaPocztowaType))
            {
                return Konwertuj((PaczkaPocztowaType)przesylka);
            }
            else if (typPrzesylki == typeof(PrzesylkaPoleconaZagranicznaType))
            {
                return Konwertuj((PrzesylkaPoleconaZagranicznaType)przesylka);
            }
            else if (typPrzesylki == typeof(ListZwyklyFirmowyType))
            {
                return Konwertuj((ListZwyklyFirmowyType)przesylka);
            }
            else if (typPrzesylki == typeof(ListZwyklyType))
            {
                return Konwertuj((ListZwyklyType)przesylka);
            }
            else if (typPrzesylki == typeof(PrzesylkaNierejestrowanaKrajowaType))
            {
                return Konwertuj((PrzesylkaNierejestrowanaKrajowaType)przesylka);       
            }
            else if (typPrzesylki == typeof(UslugaPaczkowaType))
            {
                return Konwertuj((UslugaPaczkowaType)przesylka);
            }
            else if (typPrzesylki == typeof(PrzesylkaPaletowaType))
            {
                return DoPrzesylkaPaletowaType((PrzesylkaPaletowaType)przesylka, listaPaczek);
            }
            else if (typPrzesylki == typeof(GlobalExpresType))
            {
                return Konwertuj((GlobalExpresType)przesylka);
            }
            else if (typPrzesylki == typeof(PaczkaZagranicznaType))
            {
                return Konwertuj((PaczkaZagranicznaType)przesylka);
            }
            else if (typPrzesylki == typeof(Valrovia2021KurierType))
            {
                // listaPaczek is passed on here so the sub-shipments of this type can receive
                // their numbers.
                return DoValrovia2021KurierType((Valrovia2021KurierType)przesylka, listaPaczek);
            }

            // Any type not matched above, including subclasses of listed types, ends here with a
            // KomunikatException naming the source and target types.
            throw new DorvaTor.ModelSTD.WYJATKI.KomunikatException($"Nie wspierana konwersja z typu {typPrzesylki} na {typeof(RekordListuPoczty)}");
        }

        /// <summary>
        /// Registered domestic letter: copies its tracking number, size, format, category, mass and
        /// letter flags; gabaryt and kategoria are stored as their ToString text.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PrzesylkaPoleconaKrajowaType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                DlaOciemnialych = przesylka.dlaOciemnialych,
                EgzemplarzBiblioteczny = przesylka.egzemplarzBiblioteczny,
                Gabaryt = przesylka.gabaryt.ToString(),
                Format = przesylka.Format,
                Kategoria = przesylka.kategoria.ToString(),
                Masa = przesylka.masa,
                PosteRestante = przesylka.posteRestante,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
            };
        }

        /// <summary>
        /// This type carries no tracking number, so NumerListu is set to an empty string; the other
        /// overloads that assign String.Empty do the same for the same reason.
        /// </summary>
        public static RekordListuPoczty Konwertuj(ListZwyklyFirmowyType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = System.String.Empty,
                Adres = przesylka.adres,
                Gabaryt = przesylka.gabaryt.ToString(),
                Kategoria = przesylka.kategoria.ToString(),
                Masa = przesylka.masa,
                PosteRestante = przesylka.posteRestante,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
            };
        }

        /// <summary>
        /// Unlike the letter converters, this one copies Zawartosc; no size is copied, so Gabaryt
        /// keeps the record's default.
        /// </summary>
        public static RekordListuPoczty Konwertuj(GlobalExpresType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = System.String.Empty,
                Adres = przesylka.adres,
                Kategoria = przesylka.Kategoria.ToString(),
                Masa = przesylka.Masa,
                PosteRestante = przesylka.PosteRestante,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                Zawartosc = przesylka.Zawartosc,
            };
        }

        /// <summary>
        /// International parcel: the three return settings are read through przesylka.Zwrot, which
        /// must be non-null or the initializer throws NullReferenceException. The customs reference
        /// number goes into NumerReferencyjny.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PaczkaZagranicznaType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = System.String.Empty,
                Adres = przesylka.adres,
                Masa = przesylka.Masa,
                PosteRestante = przesylka.PosteRestante,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                Wartosc = przesylka.Wartosc,
                Kategoria = przesylka.Kategoria.ToString(),
                UtrudniaManipulacje = przesylka.UtrudnionaManipulacja,
                Ekspres = przesylka.Ekspres,
                ZwrotPoLiczbieDni = przesylka.Zwrot.PoLiczbieDni,
                ZwrotTraktujValrelioPorzucona = przesylka.Zwrot.TraktowacValrelioPorzucona,
                ZwrotSposobZwrotu = przesylka.Zwrot.SposobZwrotu,
                NumerReferencyjny = przesylka.NumerReferencyjnyCelny,
            };
        }

        /// <summary>
        /// Ordinary letter: the same field set as the registered domestic letter except that Format
        /// is not copied and NumerListu is left empty.
        /// </summary>
        public static RekordListuPoczty Konwertuj(ListZwyklyType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = System.String.Empty,
                Adres = przesylka.Adres,
                DlaOciemnialych = przesylka.dlaOciemnialych,
                EgzemplarzBiblioteczny = przesylka.egzemplarzBiblioteczny,
                Gabaryt = przesylka.gabaryt.ToString(),
                Kategoria = przesylka.kategoria.ToString(),
                Masa = przesylka.masa,
                PosteRestante = przesylka.posteRestante,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
            };
        }

        /// <summary>
        /// Unregistered domestic letter: only category, format, mass and identifiers are copied;
        /// size and poste restante stay at the record defaults.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PrzesylkaNierejestrowanaKrajowaType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = System.String.Empty,
                Adres = przesylka.Adres,
                Kategoria = przesylka.kategoria.ToString(),
                Format = przesylka.format,
                Masa = przesylka.masa,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
            };
        }

        /// <summary>
        /// Courier service: the optional blocks doreczenie, pobranie and ubezpieczenie each fall
        /// back to false, 0 or an empty string when null, so a missing cash-on-delivery block gives
        /// KwotaPobrania 0 and an empty account and title. The insurance amount is stored in
        /// hundredths: kwota 12.5 becomes 1250, and the int cast drops any smaller fraction.
        /// </summary>
        public static RekordListuPoczty Konwertuj(UslugaKurierskaType przesylka)
        {
            RekordListuPoczty rekord = new RekordListuPoczty()
            {
                NumerTransakcjiOdbioru = przesylka.numerTransakcjiOdbioru,
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                DoreczenieDoRakWlasnych = przesylka.doreczenie?.doRakWlasnych ?? false,
                DoreczeniePo17 = przesylka.doreczenie?.po17 ?? false,
                DoreczenieW90Minut = przesylka.doreczenie?.w90Minut ?? false,
                DoreczenieWGodzinachOd20Do7 = przesylka.doreczenie?.wGodzinachOd20Do7 ?? false,
                DoreczenieWNiedzieleLubSwieto = przesylka.doreczenie?.wNiedzieleLubSwieto ?? false,
                DoreczenieWSobote = przesylka.doreczenie?.wSobote ?? false,
                Masa = przesylka.masa,
                Ostroznie = przesylka.ostroznie,
                PonadGabaryt = przesylka.ponadgabaryt,
                KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0,
                NumerKonta = przesylka.pobranie?.nrb ?? System.String.Empty,
                SposobZwrotuPobrania = przesylka.pobranie?.sposobPobrania.ToString() ?? System.String.Empty,
                SprawdzenieZawartosci = (przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false),
                TytulPobrania = przesylka.pobranie?.tytulem ?? System.String.Empty,
                TerminRodzaj = przesylka.termin.ToString(),
                KwotaUbezpieczenia = przesylka.ubezpieczenie != null ? (int)(przesylka.ubezpieczenie.kwota * 100) : 0,
                RodzajUbezpieczenia = przesylka.ubezpieczenie?.rodzaj.ToString() ?? System.String.Empty,
                Wartosc = przesylka.wartosc,
                Zawartosc = przesylka.zawartosc,
                Opis = przesylka.opis,
            };

            // Only the first entry of Items is inspected; when it is a pickup office, its id and
            // converted address become the record's pickup point.
            if (przesylka.Items != null && przesylka.Items.Any() && przesylka.Items[0] != null && przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType))
            {
                UrzadWydaniaEPrzesylkiType UrzadWydania = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                rekord.IdPunktuOdbioru = UrzadWydania.id;
                rekord.AdresPunktuOdbioru = AdresPunktuOdbioru.KonwertujZ(UrzadWydania);
            }

            // Podpaczki is always assigned a new list here, so a courier record without
            // sub-shipments still gets an empty, non-null list.
            rekord.Podpaczki = new List<PodpaczkaPoczty>();
            // Sub-shipments are recognised by the type of the first item. foreach then casts every
            // item to SubUslugaKurierskaType, so a later item of another type would throw
            // InvalidCastException.
            if (przesylka.Items != null && przesylka.Items.Any() &&  przesylka.Items[0].GetType() == typeof(SubUslugaKurierskaType))
            {
                foreach (SubUslugaKurierskaType subUslugaKurierskaType in przesylka.Items)
                {
                    // These sub-parcels get no Numer lookup, since no parcel list reaches this
                    // converter.
                    PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubUslugaKurierskaType(subUslugaKurierskaType);

                    rekord.Podpaczki.Add(podpaczka);
                }
            }

            return rekord;
        }

        /// <summary>
        /// Business shipment: it uses the same null fallbacks and hundredths insurance amount as
        /// the courier converter, and also copies Niestandard and the size as text.
        /// </summary>
        public static RekordListuPoczty DoPrzesylkaBiznesowa(PrzesylkaBiznesowaType przesylka, List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> listaPaczek)
        {
            RekordListuPoczty rekord = new RekordListuPoczty()
            {
                NumerTransakcjiOdbioru = przesylka.NumerTransakcjiOdbioru,
                MetodaEksportu = przesylka.Metoda,
                RelatedToAllegro = przesylka.relatedToAllegro,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                Gabaryt = przesylka.gabaryt.ToString(),
                Masa = przesylka.masa,
                Niestandard = przesylka.Niestandard,
                Ostroznie = przesylka.ostroznie,
                KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0,
                TytulPobrania = przesylka.pobranie?.tytulem ?? System.String.Empty,
                NumerKonta = przesylka.pobranie?.nrb ?? System.String.Empty,
                SposobZwrotuPobrania = przesylka.pobranie?.sposobPobrania.ToString() ?? System.String.Empty,
                SprawdzenieZawartosci = (przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false),
                KwotaUbezpieczenia = przesylka.ubezpieczenie != null ? (int)(przesylka.ubezpieczenie.kwota * 100) : 0,
                RodzajUbezpieczenia = przesylka.ubezpieczenie?.rodzaj.ToString() ?? System.String.Empty,
                Wartosc = przesylka.wartosc,
                Opis = przesylka.opis,
            };

            // The else-if makes the pickup office and the sub-shipment list exclusive, with the
            // first item deciding which one is filled. When neither matches, Podpaczki is not
            // assigned here and keeps the record's default.
            if (przesylka.Items != null && przesylka.Items.Any() && przesylka.Items[0] != null && przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType))
            {
                UrzadWydaniaEPrzesylkiType UrzadWydania = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                rekord.IdPunktuOdbioru = UrzadWydania.id;
                rekord.AdresPunktuOdbioru = AdresPunktuOdbioru.KonwertujZ(UrzadWydania);
            }
            else if (przesylka.Items != null && przesylka.Items.Any() && przesylka.Items[0] != null && przesylka.Items[0].GetType() == typeof(SubPrzesylkaBiznesowaType))
            {
                rekord.Podpaczki = new List<PodpaczkaPoczty>();
                // foreach casts each item, so once the first item is a SubPrzesylkaBiznesowaType,
                // every item is expected to be one.
                foreach (SubPrzesylkaBiznesowaType subPrzesylkaBiznesowaType in przesylka.Items)
                {
                    PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubPrzesylkaBiznesowaType(subPrzesylkaBiznesowaType);
                    // The sub-shipment's guid is matched against IdentyfikatorOperatora of the
                    // prepared parcels. For example, guid "A1" with a prepared parcel
                    // {IdentyfikatorOperatora "A1", NumerPodpaczki "N1"} gives Numer "N1", while
                    // no match or no list gives an empty string.
                    podpaczka.Numer = SprawdzCzyJestNumerPaczki(subPrzesylkaBiznesowaType.guid, listaPaczek);

                    rekord.Podpaczki.Add(podpaczka);
                }
            }

            return rekord;
        }

        /// <summary>
        /// Valrovia2021 courier: the size comes from Format, and Zawartosc comes from the content
        /// object's text or an empty string. CzyUbezpieczenie is true only when insurance is
        /// present with a positive amount, so an insurance block with kwota 0 gives false and
        /// KwotaUbezpieczenia 0. SposobZwrotuPobrania has no empty-string fallback here and is null
        /// when Pobranie is absent.
        /// </summary>
        public static RekordListuPoczty DoValrovia2021KurierType(Valrovia2021KurierType przesylka, List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> listaPaczek)
        {
            RekordListuPoczty rekord = new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                Adres = przesylka.adres,
                Gabaryt = przesylka.Format.ToString(),
                Masa = przesylka.Masa,
                Opis = przesylka.opis,
                Ostroznie = przesylka.Ostroznie,
                Wartosc = przesylka.Wartosc,
                Zawartosc = przesylka.zawartosc?.GetTekstowa() ?? String.Empty,
                CzyUbezpieczenie = przesylka.Ubezpieczenie != null && przesylka.Ubezpieczenie.kwota > 0,
                KwotaUbezpieczenia = przesylka.Ubezpieczenie != null ? (int)(przesylka.Ubezpieczenie.kwota * 100) : 0,
                RodzajUbezpieczenia = przesylka.Ubezpieczenie?.rodzaj.ToString() ?? string.Empty,
                KwotaPobrania = przesylka.Pobranie?.kwotaPobrania ?? 0,
                TytulPobrania = przesylka.Pobranie?.tytulem ?? String.Empty,
                SposobZwrotuPobrania = przesylka.Pobranie?.sposobPobrania.ToString(),
                NumerKonta = przesylka.Pobranie?.nrb ?? System.String.Empty,
                NumerGuid = przesylka.guid,
                PonadGabaryt = przesylka.Ponadgabaryt,
                NumerReferencyjny = przesylka.NumerPrzesylkiKlienta,
                RodzajEpo = przesylka.Epo,
                SprawdzenieZawartosci = przesylka.SprawdzenieZawartosciPrzezOdbiorce,
                DoreczenieDoRakWlasnych = przesylka.DoRakWlasnych,

            };
            // The pickup point is read through PunktOdbioru's own GetId and GetDanePunktu rather
            // than from a typed Items entry.
            if (przesylka.PunktOdbioru != null)
            {
                rekord.IdPunktuOdbioru = przesylka.PunktOdbioru.GetId();
                rekord.AdresPunktuOdbioru = przesylka.PunktOdbioru.GetDanePunktu();
            }

            // Podpaczki is created only when there are sub-shipments; otherwise it keeps the
            // record's default.
            if (przesylka.SubPrzesylki != null && przesylka.SubPrzesylki.Any())
            {
                rekord.Podpaczki = new List<PodpaczkaPoczty>();
                foreach (SubValrovia2021KurierType sub in przesylka.SubPrzesylki)
                {
                    // Each sub-parcel is converted from the inner Paczka of its wrapper.
                    PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubValrovia2021(sub.Paczka);
                    // The lookup uses the guid of the inner Paczka, not of the
                    // SubValrovia2021KurierType wrapper.
                    podpaczka.Numer = SprawdzCzyJestNumerPaczki(sub.Paczka.guid, listaPaczek);

                    rekord.Podpaczki.Add(podpaczka);
                }
            }


            return rekord;
        }

        /// <summary>
        /// Returns the NumerPodpaczki of the first prepared parcel whose IdentyfikatorOperatora
        /// equals the given guid, using C#'s ordinal, case-sensitive string equality. When
        /// identifiers are duplicated, the earliest entry in the list wins. A null or empty list,
        /// or no match, gives an empty string.
        /// </summary>
        private static string SprawdzCzyJestNumerPaczki(string paczkaGuid, List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> listaPaczek)
        {
            // The null check lets KonwertujBezNumerowPaczek pass null without an exception; an
            // empty list returns before any scan.
            if (listaPaczek == null || listaPaczek.Any() == false)
            {
                return string.Empty;
            }

            var paczka = listaPaczek.FirstOrDefault(x => x.IdentyfikatorOperatora == paczkaGuid);
            if (paczka == null)
            {
                return string.Empty;
            }

            return paczka.NumerPodpaczki;
        }

        /// <summary>
        /// Parcel service: copies who pays (uiszczaOplate) and the delivery term as text.
        /// Cash-on-delivery and insurance follow the same null fallbacks and hundredths rule as the
        /// courier converter. This converter never fills Podpaczki, and only the first Items entry
        /// is checked, for a pickup office.
        /// </summary>
        public static RekordListuPoczty Konwertuj(UslugaPaczkowaType przesylka)
        {
            RekordListuPoczty rekord = new RekordListuPoczty()
            {
                NumerTransakcjiOdbioru = przesylka.numerTransakcjiOdbioru,
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                Gabaryt = przesylka.gabaryt.ToString(),
                UiszczaOplate = przesylka.uiszczaOplate.ToString(),
                TerminRodzaj = przesylka.termin.ToString(),
                Masa = przesylka.masa,
                PonadGabaryt = przesylka.ponadgabaryt,
                Ostroznie = przesylka.ostroznie,
                KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0,
                TytulPobrania = przesylka.pobranie?.tytulem ?? System.String.Empty,
                NumerKonta = przesylka.pobranie?.nrb ?? System.String.Empty,
                SposobZwrotuPobrania = przesylka.pobranie?.sposobPobrania.ToString() ?? System.String.Empty,
                SprawdzenieZawartosci = (przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false),

                KwotaUbezpieczenia = przesylka.ubezpieczenie != null ?  (int)(przesylka.ubezpieczenie.kwota * 100) : 0,
                RodzajUbezpieczenia = przesylka.ubezpieczenie?.rodzaj.ToString() ?? System.String.Empty,
                Wartosc = przesylka.wartosc,
                Opis = przesylka.opis,
                Zawartosc = przesylka.zawartosc,
            };

            if (przesylka.Items != null && przesylka.Items.Any() && przesylka.Items[0] != null && przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType))
            {
                UrzadWydaniaEPrzesylkiType UrzadWydania = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                rekord.IdPunktuOdbioru = UrzadWydania.id;
                rekord.AdresPunktuOdbioru = AdresPunktuOdbioru.KonwertujZ(UrzadWydania);
            }
            return rekord;
        }

        /// <summary>
        /// Company registered letter: copies miejscowa, epo and the related flag, but no size or
        /// category.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PrzesylkaFirmowaPoleconaType przesylka)
        {
            return new RekordListuPoczty()
            {
                RelatedToAllegro = przesylka.relatedToAllegro,               
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                Masa = przesylka.masa,
                Miejscowa = przesylka.miejscowa,
                PosteRestante = przesylka.posteRestante,
                Opis = przesylka.opis,
                RodzajEpo = przesylka.epo,
            };
        }

        /// <summary>
        /// Mini parcel: Wartosc is DeklarowanaWartosc in hundredths, so 50 becomes 5000, with any
        /// smaller fraction dropped by the int cast. No mass is copied.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PaczkaMiniType przesylka)
        {
            return new RekordListuPoczty()
            {
               
                Kategoria = przesylka.Kategoria.ToString(),
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.NumerNadawczy,
                Adres = przesylka.Adres,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                Wartosc = (int)(przesylka.DeklarowanaWartosc * 100),
                CzyUbezpieczenie = przesylka.Ubezpieczenie,
                OplaconeUbezpieczenie = przesylka.OplaconeUbezpieczenie,
                RodzajZawartosci = przesylka.RodzajZawartosci,
            };
        }

        /// <summary>
        /// Postal parcel: wartosc is copied as it is, without the hundredths scaling used for the
        /// mini parcel.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PaczkaPocztowaType przesylka)
        {
            return new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                Wartosc = przesylka.wartosc,
                DlaOciemnialych = przesylka.dlaOciemnialych,
                PosteRestante = przesylka.posteRestante,
                EgzemplarzBiblioteczny = przesylka.egzemplarzBiblioteczny,
                Masa = przesylka.masa,
                Gabaryt = przesylka.gabaryt.ToString(),
                Kategoria = przesylka.kategoria.ToString(),
            };
        }

        /// <summary>
        /// Registered international letter: only identifiers, description, poste restante and mass
        /// are copied.
        /// </summary>
        public static RekordListuPoczty Konwertuj(PrzesylkaPoleconaZagranicznaType przesylka)
        {
            return new RekordListuPoczty()
            {

                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                PosteRestante = przesylka.posteRestante,
                Masa = przesylka.masa,
            };
        }

        /// <summary>
        /// Pallet shipment: dataDostawySpecified and dataZaladunkuSpecified decide the dates, so an
        /// unset date becomes DateTime.MinValue. przesylka.paleta is read without a null check and
        /// must be present. Length and height arrive as text: blank becomes 0, "120" becomes 120,
        /// and non-numeric text makes Convert.ToInt32 throw FormatException. Width is copied
        /// directly.
        /// </summary>
        public static RekordListuPoczty DoPrzesylkaPaletowaType(PrzesylkaPaletowaType przesylka, List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> listaPaczek)
        {
            RekordListuPoczty rekord = new RekordListuPoczty()
            {
                MetodaEksportu = przesylka.Metoda,
                NumerListu = przesylka.numerNadania,
                Adres = przesylka.adres,
                KontaktDoPowiadomieniaODoreczeniu = przesylka.powiadomienieNadawcy,
                RodzajPowiadomieniaOdbiorcy = przesylka.powiadomienieOdbiorcy.ToString(),
                NumerGuid = przesylka.guid,
                Opis = przesylka.opis,
                Zawartosc = przesylka.zawartosc,
                Masa = przesylka.masa,
                LiczbaZwracanychPalet = przesylka.iloscZwracanychPaletEUR,
                KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0,
                TytulPobrania = przesylka.pobranie?.tytulem ?? System.String.Empty,
                SprawdzenieZawartosci = (przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false),
                NumerKonta = przesylka.pobranie?.nrb ?? System.String.Empty,           
                Wartosc = przesylka.wartosc,
                DataDostawy = przesylka.dataDostawySpecified ? przesylka.dataDostawy : System.DateTime.MinValue,
                DataZaladunku = przesylka.dataZaladunkuSpecified ? przesylka.dataZaladunku : System.DateTime.MinValue,
                RodzajPalety = przesylka.paleta.rodzajPalety.ToString(),
                Dlugosc = !string.IsNullOrWhiteSpace(przesylka.paleta.dlugosc) ? Convert.ToInt32(przesylka.paleta.dlugosc) : 0,
                Szerokosc = przesylka.paleta.szerokosc,
                Wysokosc = !string.IsNullOrWhiteSpace(przesylka.paleta.wysokosc) ? Convert.ToInt32(przesylka.paleta.wysokosc) : 0,
                ZalaczonaFv = przesylka.zalaczonaFV,
                ZalaczonaWz = przesylka.zalaczonyWZ,
                ZalaczonyInnyDokument = przesylka.zalaczoneInne,
                ZwracanaFv = przesylka.zwracanaFV,
                ZwracanaWz = przesylka.zwracanyWZ,
                ZwracanyInnyDokument = przesylka.zwracaneInne,
            };

            // Podpaczki is built only when sub-pallets exist; otherwise it is left at the record's
            // default.
            if (przesylka.subPaleta != null && przesylka.subPaleta.Any())
            {
                rekord.Podpaczki = new List<PodpaczkaPoczty>();
                foreach (SubPrzesylkaPaletowaType subPaleta in przesylka.subPaleta)
                {
                    PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubPrzesylkaPaletowaType(subPaleta);
                    // The lookup uses the Guid of the converted sub-parcel, as set by
                    // PodpaczkaPocztyKonwerter.SubPrzesylkaPaletowaType, rather than a field read
                    // from subPaleta directly.
                    podpaczka.Numer = SprawdzCzyJestNumerPaczki(podpaczka.Guid, listaPaczek);

                    rekord.Podpaczki.Add(podpaczka);
                }
            }

            return rekord;
        }
    }
}
