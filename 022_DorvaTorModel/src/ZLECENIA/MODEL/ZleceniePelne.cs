/*
 * Extends the base order with four child lists (items, payments, notes and statuses) and exposes
 * the order to the export and notification interfaces. The Ustaw and Dodaj methods fill those
 * lists and stamp each child with the order's ID and a kind marker. Because they read ID at the
 * moment a child is added, NadajIdObiektom exists to re-stamp every child once the real ID is
 * known. The export methods pass the order to a converter class chosen by carrier and method.
 * GetParametrDoPowiaomienia fills notification placeholders from the order, its delivery address
 * and its attached shipment (Nadanie).
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_ALLEGRO_INPOST;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_GLS;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_INPOST_KURIER;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RABEN;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_SUUS;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RHENUS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_DPD;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    /// <summary>
    /// Full order with child collections, serializable as a whole, so every child type stored in
    /// these lists is serialized along with it.
    /// </summary>
    [Serializable]
    public class ZleceniePelne : Zlecenie, PRZEWOZNIK.INTERFEJSY.IEksportowalny, ModelSTD.INTERFEJSY.IDaneDoPowiadomien
    {
        #region === Konstruktory ===

        /// <summary>
        /// Builds an order whose audit data, parties, delivery address, dictionary values and four
        /// child lists are empty objects rather than null. MiejsceZaladunku and Nadanie are not
        /// assigned here.
        /// </summary>
        public ZleceniePelne()
        {
            Audyt = new DaneAudytowe();
            Zleceniodawca = new Kontrahent();
            Odbiorca = new Kontrahent();
            MiejsceDostawy = new Adres();
            Statusy = new List<ModelSTD.COMON.StatusWewnetrzny>();
            Uwagi = new List<Uwaga>();
            Platnosci = new List<Platnosc>();
            Pozycje = new List<Pozycja>();
            Rodzaj = new ModelSTD.SLOWNIKI.WartoscSlownika();
            Priorytet = new ModelSTD.SLOWNIKI.WartoscSlownika();
        }

        /// <summary>
        /// Copies the header fields of an existing order into a full order. The four child lists
        /// start empty and are not copied from the source.
        /// </summary>
        public ZleceniePelne(Zlecenie zlec)
        {
            this.ID = zlec.ID;
            // Rodzaj, Priorytet and Audyt are cloned without a null check, so the source must have
            // all three set or the constructor throws NullReferenceException. The parties and
            // addresses below use ?. and stay null when the source has none.
            this.Rodzaj = (ModelSTD.SLOWNIKI.WartoscSlownika)zlec.Rodzaj.Clone();
            this.Zrodlo = zlec.Zrodlo;
            this.IdZrodla = zlec.IdZrodla;
            this.ZrodloNazwaBazy = zlec.ZrodloNazwaBazy;
            this.NazwaBazyDanych = zlec.NazwaBazyDanych;
            this.NumerZrodla = zlec.NumerZrodla;
            this.Numer = zlec.Numer;
            this.NumerPelny = zlec.NumerPelny;
            this.DataPrzyjecia = zlec.DataPrzyjecia;
            this.DataSpodziewanejRealizacji = zlec.DataSpodziewanejRealizacji;
            this.NumerZewnetrzny = zlec.NumerZewnetrzny;
            this.Podtytul = zlec.Podtytul;
            this.Uwaga = zlec.Uwaga;
            this.Priorytet = (ModelSTD.SLOWNIKI.WartoscSlownika)zlec.Priorytet.Clone();
            this.Zleceniodawca = (Kontrahent)zlec.Zleceniodawca?.Clone();
            this.MiejsceZaladunku = (Adres)zlec.MiejsceZaladunku?.Clone();
            this.Odbiorca = (Kontrahent)zlec.Odbiorca?.Clone();
            this.MiejsceDostawy = (Adres)zlec.MiejsceDostawy?.Clone();
            this.Audyt = (DaneAudytowe)zlec.Audyt.Clone();

            // The amount is a plain value copy and drives CzyListPobraniowy and the notification
            // source data.
            this.KwotaPobrania = zlec.KwotaPobrania;

            // Each list is created as a new empty list, so later Dodaj calls never hit a null list
            // on an order built this way.
            Pozycje = new List<Pozycja>();
            Platnosci = new List<Platnosc>();
            Uwagi = new List<Uwaga>();
            Statusy = new List<ModelSTD.COMON.StatusWewnetrzny>();

        }

        #endregion

        #region === Właściwości ===

        private List<Uwaga> _uwagi;
        public List<Uwaga> Uwagi
        {
            get
            {
                return _uwagi;
            }
            set
            {
                // List<T> does not override Equals, so this is a reference comparison. Assigning
                // the same instance raises no notification. Adding or removing elements through
                // the getter also raises none. The same rule applies to the other three list
                // properties.
                if (object.Equals(_uwagi, value))
                {
                    return;
                }

                _uwagi = value;
                this.OnPropertyChanged(nameof(this.Uwagi));
            }
        }

        private List<Pozycja> _pozycje;
        public List<Pozycja> Pozycje
        {
            get
            {
                return _pozycje;
            }
            set
            {
                if (object.Equals(_pozycje, value))
                {
                    return;
                }

                _pozycje = value;
                this.OnPropertyChanged(nameof(this.Pozycje));
            }
        }

        private List<Platnosc> _platnosci;
        public List<Platnosc> Platnosci
        {
            get
            {
                return _platnosci;
            }
            set
            {
                if (object.Equals(_platnosci, value))
                {
                    return;
                }

                _platnosci = value;
                this.OnPropertyChanged(nameof(this.Platnosci));
            }
        }

        private List<ModelSTD.COMON.StatusWewnetrzny> _statusy;
        public List<ModelSTD.COMON.StatusWewnetrzny> Statusy
        {
            get
            {
                return _statusy;
            }
            set
            {
                if (object.Equals(_statusy, value))
                {
                    return;
                }

                _statusy = value;
                this.OnPropertyChanged(nameof(this.Statusy));
            }
        }

        #endregion

        #region === Metody ===

        /// <summary>
        /// Writes the given ID into IdObiektu of every item, status, payment and note, skipping any
        /// list that is null. It does not touch RodzajObiektu. For example, children added while ID
        /// was 0 all carry 0 until this is called with the stored ID.
        /// </summary>
        public void NadajIdObiektom(int idZlecenie)
        {
            if (this.Pozycje != null)
                foreach (Pozycja poz in this.Pozycje)
                {
                    poz.IdObiektu = idZlecenie;
                }
            if (this.Statusy != null)
                foreach (ModelSTD.COMON.StatusWewnetrzny st in this.Statusy)
                {
                    st.IdObiektu = idZlecenie;
                }
            if (this.Platnosci != null)
                foreach (Platnosc pl in this.Platnosci)
                {
                    pl.IdObiektu = idZlecenie;
                }
            if (this.Uwagi != null)
                foreach (Uwaga u in this.Uwagi)
                {
                    u.IdObiektu = idZlecenie;
                }
        }

        #region Dodawanie i ustawianie obiektów relacyjnych

        /// <summary>
        /// Replaces the item list with a new one and adds each given item through DodajPozycje, so
        /// every item is re-stamped with this order's ID and Rodzaj. A null argument throws in the
        /// foreach, and by then Pozycje is already the new empty list.
        /// </summary>
        public void UstawPozycje(List<Pozycja> listaPozycji)
        {
            this.Pozycje = new List<Pozycja>();
            foreach (Pozycja poz in listaPozycji)
            {
                DodajPozycje(poz);
            }
        }

        /// <summary>
        /// The passed item is changed in place and added as is, not copied. It then belongs to this
        /// order's list.
        /// </summary>
        public void DodajPozycje(Pozycja nowaPozycja)
        {
            if (this.Pozycje == null)
                this.Pozycje = new List<Pozycja>();
            nowaPozycja.IdObiektu = this.ID;
            // Items and payments take the order's Rodzaj dictionary value. Notes and statuses
            // instead get the fixed RodzajObiektu.Zlecenie.
            nowaPozycja.RodzajObiektu = this.Rodzaj;
            this.Pozycje.Add(nowaPozycja);
        }

        /// <summary>
        /// Same pattern as UstawPozycje: the old payments are dropped, and each new one is stamped
        /// through DodajPlatnosc.
        /// </summary>
        public void UstawPlatnosc(List<Platnosc> listaPlatnosci)
        {
            this.Platnosci = new List<Platnosc>();
            foreach (Platnosc plat in listaPlatnosci)
            {
                DodajPlatnosc(plat);
            }
        }

        public void DodajPlatnosc(Platnosc platnosc)
        {
            if (this.Platnosci == null)
                this.Platnosci = new List<Platnosc>();
            platnosc.IdObiektu = this.ID;
            platnosc.RodzajObiektu = this.Rodzaj;
            this.Platnosci.Add(platnosc);
        }

        /// <summary>
        /// Despite sharing its name with the single-note overload, this one discards all existing
        /// notes before adding the given ones.
        /// </summary>
        public void DodajUwage(List<Uwaga> listaUwag)
        {
            this.Uwagi = new List<Uwaga>();
            foreach (Uwaga u in listaUwag)
            {
                DodajUwage(u);
            }
        }

        /// <summary>
        /// Creates the list lazily if it is null. The note itself is changed in place and stored by
        /// reference.
        /// </summary>
        public void DodajUwage(Uwaga uwaga)
        {
            if (this.Uwagi == null)
                this.Uwagi = new List<Uwaga>();
            uwaga.IdObiektu = this.ID;
            uwaga.RodzajObiektu = RodzajObiektu.Zlecenie;
            this.Uwagi.Add(uwaga);
        }

        /// <summary>
        /// Replaces the whole status list. Each entry goes through DodajStatus, so it gets this
        /// order's ID and the Zlecenie kind.
        /// </summary>
        public void UstawStatus(List<ModelSTD.COMON.StatusWewnetrzny> listaStatusow)
        {
            this.Statusy = new List<ModelSTD.COMON.StatusWewnetrzny>();
            foreach (ModelSTD.COMON.StatusWewnetrzny status in listaStatusow)
            {
                DodajStatus(status);
            }
        }

        public void DodajStatus(ModelSTD.COMON.StatusWewnetrzny status)
        {
            if (this.Statusy == null)
                this.Statusy = new List<ModelSTD.COMON.StatusWewnetrzny>();
            status.IdObiektu = this.ID;
            status.RodzajObiektu = RodzajObiektu.Zlecenie;
            this.Statusy.Add(status);
        }

        #endregion

        #region === IEksportowalny ===
        /// <summary>
        /// The export identifier is the numeric ID as text, and the export number is NumerPelny.
        /// </summary>
        public string GetIdPms()
        {
            return this.ID.ToString();
        }

        public string GetNumerPms()
        {
            return this.NumerPelny;
        }

        public Zrodlo GetZrodlo()
        {
            return Zrodlo.Zlecenie;
        }

        /// <summary>
        /// Combines the ID, the full number and the database name (GetNazwaBazy) under the Zlecenie
        /// source kind.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return new DaneZrodla() { Rodzaj = Zrodlo.Zlecenie, Id = this.GetIdPms(), Numer = this.GetNumerPms(), NazwaBazy = this.GetNazwaBazy() };
        }

        /// <summary>
        /// An order reports no related sources, so callers always receive an empty, non-null list.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<DaneZrodla>();
        }

        public ModelSTD.COMON.DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            // Wraps the source description together with the import date from GetDataImportu.
            return new ModelSTD.COMON.DaneObiektuEksportowalnego() { Zrodlo = this.GetDaneZrodla(), DataImportu = this.GetDataImportu() };
        }

        public bool CzyListPobraniowy()
        {
            // A shipment counts as cash on delivery only for a strictly positive amount. For
            // example, 0 or -5 gives false, and 0.01 gives true.
            return this.KwotaPobrania > 0;
        }

        public bool CzyDokumentZbiorczy()
        {
            // An order is never treated as a collective document.
            return false;

        }

        /// <summary>
        /// Picks the Poczta Polska converter for the requested method. Each converter reads its own
        /// settings through Odczytaj() at call time. Any method not listed below falls through to
        /// NotImplementedException.
        /// </summary>
        public PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
        {
            if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                return ZlecenieDoUslugaKurierska.Go(this, ZlecenieDoUslugaKurierskaUstawienia.Odczytaj());
            }
            else if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
            {
                // The same converter serves both registered-letter variants. The last argument
                // selects the priority category: false here and true in the next branch.
                return ZlecenieDoPrzesylkaPolecona.Go(this, ZlecenieDoPrzesylkaPoleconaUstawienia.Odczytaj(), false);
            }
            else if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return ZlecenieDoPrzesylkaPolecona.Go(this, ZlecenieDoPrzesylkaPoleconaUstawienia.Odczytaj(), true);
            }
            else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return ZlecenieDoPrzesylkaBiznesowa.Go(this, ZlecenieDoPrzesylkaBiznesowaUstawienia.Odczytaj());
            }
            else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona)
            {
                return ZlecenieDoFirmowaPolecona.Go(this, ZlecenieDoFirmowaPoleconaUstawienia.Odczytaj());
            }
            else if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa)
            {
                // The parcel and foreign registered variants use converters whose entry point is
                // Konwertuj rather than Go. Both still receive this order and freshly read
                // settings.
                return ZlecenieDoPaczkaPocztowa.Konwertuj(this, ZlecenieDoPaczkaPocztowaUstawienia.Odczytaj());
            }
            else if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                return ZlecenieDoZagranicznaPolecona.Konwertuj(this, ZlecenieDoZagranicznaPoleconaUstawienia.Odczytaj());
            }
            else throw new NotImplementedException();
        }

        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, 
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            throw new NotImplementedException();
        }

        public ListTba GetListTba(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy)
        {
            // Passes the sender location straight through to the InPost courier converter,
            // together with settings read at call time.
            return ZlecenieDoInPostKurier.Konwertuj(this, ZlecenieDoInPostKurierUstawienia.Odczytaj(), daneNadawacy);
        }

        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            throw new NotImplementedException();
        }

        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy,
            ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych,
            IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            // InPostAllegroPaczkomaty is the only method accepted here. The sender account goes to
            // the converter, and any other method throws with the method name in the message.
            if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                return ZlecenieDoAllegroInPost.Konwertuj(this, daneNadawcy);
            }
            else throw new NotImplementedException("Brak obłśugi metody: " + metoda.ToString());
        }



        public ListSuus GetListSuus(KontoSuus konto, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien)
        {
            // The Suus converter takes this order and its settings read through Odczytaj().
            return ZlecenieDoSuus.Konwertuj(this, ZlecenieDoSuusUstawienia.Odczytaj());
        }

        public ListGls GetListGls(AdresGls adresNadawcy)
        {
            // The GLS converter gets a newly constructed settings object instead of one read
            // through Odczytaj, plus the sender address.
            return ZlecenieDoGls.Konwertuj(this, new ZlecenieDoGlsUstawienia(), adresNadawcy);
        }

        public ListRhenus GetListRhenus()
        {
            // Rhenus settings are read at call time, and the order is the only other input.
            return ZlecenieDoRhenus.Konwertuj(this, ZlecenieDoRhenusUstawienia.Odczytaj());
        }

        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.DHL.KontoDhl24 konto, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych baza)
        {
            throw new NotImplementedException();
        }

        public ListRaben GetListRaben(KontoRaben konto)
        {
            // As with GLS, the settings object is built with its default constructor. The Raben
            // account is passed on to ZleceneiDoRaben.
            return ZleceneiDoRaben.Konwertuj(this, new ZleceneiDoRabenUstawienia(), konto);
        }

        #endregion

        public string GetDaneDoWyboruMetody()
        {
            // Returns NumerPelny, or an empty string when it is null, so callers always get a
            // string.
            return (this.NumerPelny is null) ? "" : this.NumerPelny;
        }

        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public string GetIdKontaAllegro()
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.GLS_CZ.ListGlsCz GetListGlsCz(PRZEWOZNIK.GLS_CZ.KontoGlsCz konto)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region === IDaneDoPowiadomien ===
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // The delivery address is resolved once, before the switch, even for placeholders that
            // do not use it. Its fields are read without null checks, so WyznaczMiejsceDostawy
            // must return an address. The country code case also needs Kraj to be set.
            Adres miedsceDostawy = this.WyznaczMiejsceDostawy();

            switch (nazwaParametru)
            {
                case "[$#ZLECENIE_DOSTAWA_NAZWA#$]":
                    // The display name is built from the company name, surname and first name in
                    // that order, joined with single spaces by Laczenie.ZlaczStringi.
                    return Laczenie.ZlaczStringi(new List<string>() { miedsceDostawy.NazwaFirmy, miedsceDostawy.Nazwisko, miedsceDostawy.Imie }, " ");
                case "[$#ZLECENIE_DOSTAWA_KOD_KRAJU#$]":
                    return miedsceDostawy.Kraj.Kod;
                case "[$#ZLECENIE_DOSTAWA_KOD_POCZTOWY#$]":
                    return miedsceDostawy.KodPocztowy;
                case "[$#ZLECENIE_DOSTAWA_MIASTO#$]":
                    return miedsceDostawy.Miasto;
                case "[$#ZLECENIE_DOSTAWA_ULICA_DOM_LOKAL#$]":
                    return miedsceDostawy.Ulica;
                case "[$#ZLECENIE_DOSTAWA_TELEFON#$]":
                    return miedsceDostawy.Telefon;
                case "[$#ZLECENIE_DOSTAWA_EMAIL#$]":
                    return miedsceDostawy.Email;

                case "[$#ZLECENIE_ODBIORCA_EMAIL#$]":
                    // The party email placeholders fall back to an empty string when the party or
                    // its email is null.
                    return this.Odbiorca?.Email ?? String.Empty;
                case "[$#ZLECENIE_ZLECENIODAWCA_EMAIL#$]":
                    return this.Zleceniodawca?.Email ?? String.Empty;

                case "[$#ZLECENIE_NUMER#$]":
                    // The number, external number and subtitle placeholders return the property
                    // unchanged, so a null value comes back as null rather than an empty string.
                    return this.NumerPelny;
                case "[$#ZLECENIE_NUMER_ZEWNETRZNY#$]":
                    return this.NumerZewnetrzny;
                case "[$#ZLECENIE_PODTYTUL#$]":
                    return this.Podtytul;

                case "[$#ZLECENIE_DATA_PRZYJECIA#$]":
                    // All date placeholders use the year-month-day format yyyy-MM-dd. The save
                    // date reads Audyt, so Audyt must not be null here.
                    return this.DataPrzyjecia.ToString("yyyy-MM-dd");
                case "[$#ZLECENIE_DATA_SPODZIEWANEJ_REALIZACJI#$]":
                    return this.DataSpodziewanejRealizacji.ToString("yyyy-MM-dd");
                case "[$#ZLECENIE_DATA_ZAPISU#$]":
                    return this.Audyt.DataUtworzenia.ToString("yyyy-MM-dd");

                case "[$#LIST_NUMER_LISTU#$]":
                    // Shipment placeholders cast Nadanie to the needed type with as. When there is
                    // no shipment, or it is not of that type, they yield an empty string.
                    return (this.Nadanie as ModelSTD.COMON.ABSTRAKTY.DaneNadania)?.NumerListu ?? String.Empty;
                case "[$#LIST_DATA_EKSPORTU#$]":
                    return (this.Nadanie as ModelSTD.COMON.ABSTRAKTY.DaneNadania)?.DataEksportu.ToString("yyyy-MM-dd") ?? String.Empty;
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // Without a shipment, the export method falls back to 0 before the lookup. If
                    // the registry returns no method, or the method has no email name, the result
                    // is an empty string.
                    return ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda((this.Nadanie as ModelSTD.COMON.ABSTRAKTY.DaneNadania)?.MetodaEksportu ?? 0)?.NazwaDoPowiadomienEmail ?? String.Empty;
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return this.Nadanie?.NazwaOdbiorcy ?? String.Empty;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return this.Nadanie?.KodKrajuOdbiorcy ?? String.Empty;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return this.Nadanie?.KodPocztowyOdbiorcy ?? String.Empty;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return this.Nadanie?.MiastoOdbiorcy ?? String.Empty;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    // Street, house number and flat number each default to an empty string before
                    // StringUtils.GetUlicaZNumerem combines them into one address line.
                    return StringUtils.GetUlicaZNumerem(this.Nadanie?.UlicaOdbiorcy ?? String.Empty, this.Nadanie?.NumerDomuOdbiorcy ?? String.Empty, this.Nadanie?.NumerLokaluOdbiorcy ?? String.Empty);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return this.Nadanie?.EmailOdbiorcy ?? String.Empty;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    return (this.Nadanie as ModelSTD.COMON.ABSTRAKTY.DaneNadania)?.GetLinkTrackingu() ?? String.Empty;
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    // The parcel count and COD amount come from the RekordHistorii view of the
                    // shipment and are turned into text with ToString().
                    return (this.Nadanie as ModelSTD.HISTORIA.RekordHistorii)?.LiczbaPaczek.ToString() ?? string.Empty;
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    return (this.Nadanie as ModelSTD.HISTORIA.RekordHistorii)?.KwotaPobrania.ToString() ?? string.Empty;
                // An unrecognised placeholder name produces an empty string rather than an error.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Describes what a notification for the given action refers to. Adding an order
        /// points at the order itself. Preparing a shipment points at the attached shipment, and
        /// only when one exists.
        /// </summary>
        public ModelSTD.COMON.DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            // Only DodanieZlecenia and PrzygotowanieListu produce filled data. The second also
            // requires Nadanie to be set.
            if (akcja == AkcjaWywolaniaPowiadomienia.DodanieZlecenia)
            {
                // There is no shipment context here, so the export method is Brak and the
                // amount is the order's own cash on delivery amount.
                return new ModelSTD.COMON.DaneObiektuZrodlowego()
                {
                    MetodaEksportu = MetodaEksportuEnum.Brak,
                    KwotaPobrania = this.KwotaPobrania,
                    IdObiektu = this.ID.ToString(),
                    Rodzaj = RodzajObiektu.Zlecenie,
                    Numer = this.NumerPelny,
                    Pochodzenie = this.GetZrodlo()
                };
            }
            else if (akcja == AkcjaWywolaniaPowiadomienia.PrzygotowanieListu && this.Nadanie != null)
            {
                // Nadanie is a RekordHistorii, a DaneNadania, so its shipment fields are read
                // directly.
                return new ModelSTD.COMON.DaneObiektuZrodlowego()
                {
                    MetodaEksportu = this.Nadanie.MetodaEksportu,
                    KwotaPobrania = this.Nadanie.KwotaPobrania,
                    IdObiektu = this.Nadanie.ID.ToString(),
                    Rodzaj = RodzajObiektu.List,
                    Numer = this.Nadanie.NumerListu,
                    Pochodzenie = Zrodlo.Zlecenie,
                    IdStatusu = 0
                };
            }
            else
            {
                // Every other case returns a default-constructed object rather than null. This
                // includes other actions and PrzygotowanieListu without a shipment, so callers see
                // unset fields.
                return new ModelSTD.COMON.DaneObiektuZrodlowego();
            }
        }

        public PRZEWOZNIK.OMNISELL.ListOmnisell GetListOmnisell(PRZEWOZNIK.OMNISELL.KontoOmnisell konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.UPS.ListUps GetListUps(PRZEWOZNIK.UPS.KontoUps konto, MetodaEksportuEnum metoda, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych baza)
        {
            throw new NotImplementedException();
        }

        public Model.APACZKA.ListApaczka GetListApaczka(MetodaEksportuEnum metoda, Model.APACZKA.KontoApaczka konto)
        {
            throw new NotImplementedException();
        }

        public ModelSTD.PRZEWOZNIK.GEIS.ListGeis GetListGeis(MetodaEksportuEnum metoda, ModelSTD.PRZEWOZNIK.GEIS.KontoGeis konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.DELTA_KURIER.ListDelta GetListDeltaKurier(MetodaEksportuEnum meoda, PRZEWOZNIK.DELTA_KURIER.KontoDelta konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.INNY_PRZEWOZNIK.ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, PRZEWOZNIK.INNY_PRZEWOZNIK.KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.DHL_PARCELSHOP.ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, PRZEWOZNIK.DHL_PARCELSHOP.KontoDhlParcelShop konto, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.INPOST_SHIPX.ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, PRZEWOZNIK.INPOST_SHIPX.KontoInPostShipX konto, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wyborOperatora)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Generic export entry point for carriers reached through an access account. Only DPD is
        /// handled, and every other method throws NotImplementedException.
        /// </summary>
        public ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.DPD:
                    // The account is cast to KontoDPD. An account of another type throws
                    // InvalidCastException, while a null account passes the cast as null.
                    return ZlecenieDoDPD.Konwertuj(this, ZlecenieDoDPDUstawienia.Odczytaj(), (KontoDPD)konto);
                default:
                    throw new NotImplementedException();
            }
        }

        #endregion
    }
}
