/*
 * Runs one picking session: a list of positions to pick is grouped, scanned codes are matched
 * against it, and each scan or removal updates per-group picked quantities or a separate pool of
 * surplus groups. A scanned code is first looked for among the loaded positions and then fetched
 * from the source, with the user asked to choose when several positions match. An additional-code
 * converter can replace the scanned quantity with a count in the base unit. Uruchom must run
 * before scanning, since it creates the grouped lists the other methods read. Counters, scan
 * history and a saved state snapshot feed the summary returned by Przerwij or Zakoncz.
 */
namespace DorvaTor.Model.KOMPLETACJA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using DorvaTor.Model.COMON;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.KOMPLETACJA.INTERFEJSY;
    using DorvaTor.ModelSTD;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.WYJATKI;

    /// <summary>
    /// The class is marked serializable, and the PropertyChanged event field is excluded from
    /// serialization further down, so handlers are not carried along.
    /// </summary>
    [Serializable]
    public class Kompletacja : INotifyPropertyChanged
    {
        /// <summary>
        /// Queried by code whenever a scanned code is not among the loaded positions, and again on
        /// state reload to recover Nazwa.
        /// </summary>
        private IZrodloDoKompletacji _zrodlo;

        /// <summary>
        /// Kept only to be copied into the summary objects returned by Przerwij and Zakoncz.
        /// </summary>
        private DaneZrodla _daneZrodla;

        /// <summary>
        /// Passed through unchanged into the summaries; not checked for null.
        /// </summary>
        private List<DaneZrodla> _dodatkoweZrodla;

        /// <summary>
        /// Asked to pick one position when a code matches several; it is called only in that case.
        /// </summary>
        private IWyborTowaruDoKompletacji _wyborTowaru;

        /// <summary>
        /// Built from the pack converters given to the constructor and consulted on every scan and
        /// removal of a found item.
        /// </summary>
        private WyborPrzelicznikaKoduDodatkowego _wyborPrzelicznika;

        private DaneAudytowe _audyt;
        /// <summary>
        /// Stays DateTime.MinValue until Uruchom, and SkompletujWiele uses that value to detect a
        /// session that has not been started.
        /// </summary>
        private DateTime _dataRozpoczecia;
        private DateTime _dataZakonczenia;
        private Double _czasKompletacji;
        /// <summary>
        /// Only Resetuj increments this, and nothing in the class decreases it.
        /// </summary>
        private Int32 _liczbaResetow;
        /// <summary>
        /// Incremented once for every surplus addition, whether a new surplus group was created or
        /// an existing one was merged into.
        /// </summary>
        private Int32 _liczbaBledow;
        /// <summary>
        /// Flat list given to Uruchom; it is searched for scanned codes before the source is
        /// queried.
        /// </summary>
        private List<IPozycjaDoKompletacji> _doKompletacji;
        /// <summary>
        /// Groups built from DoKompletacji; all picking and un-picking works on these rather than
        /// on the flat list.
        /// </summary>
        private List<IZgrupowanaPozycjaKompletacji> _doKompletacjiGrupa;
        /// <summary>
        /// One entry per surplus addition, never merged, so its count can exceed the number of
        /// surplus groups.
        /// </summary>
        private List<IPozycjaDoKompletacji> _nadmiarowe;
        /// <summary>
        /// Surplus merged into groups; it is null until Uruchom and is replaced by Resetuj.
        /// </summary>
        private List<IZgrupowanaPozycjaNadmiarowa> _nadmiaroweGrupa;
        /// <summary>
        /// Every code passed to a scan or removal call, recorded before validation, so calls that
        /// then throw are still counted.
        /// </summary>
        private List<ZeskanowanyKod> _zeskanowane;


        /// <summary>
        /// Rejects a null source description or a null source, but leaves DoKompletacjiGrupa and
        /// NadmiaroweGrupa null; they exist only after Uruchom.
        /// </summary>
        public Kompletacja(DaneZrodla daneZrodla, List<DaneZrodla> dodatkoweZrodla, IZrodloDoKompletacji bazaZrodla, int IdUzytkownika, IWyborTowaruDoKompletacji wyborTowaru, List<PrzelicznikOpakowaniaZbiorczego> przelicznikiOpakowan)
        {
            if (daneZrodla == null)
            {
                throw new ArgumentNullException(nameof(daneZrodla));
            }

            this._daneZrodla = daneZrodla;
            this._dodatkoweZrodla = dodatkoweZrodla;

            // The primary data has already been stored when this check runs, but a failure here
            // still aborts construction.
            if (bazaZrodla == null)
            {
                throw new ArgumentException("Brak podanego źródła");
            }

            this._zrodlo = bazaZrodla;
            this._wyborTowaru = wyborTowaru;
            // The converter helper is created eagerly, so its list must be usable as given.
            this._wyborPrzelicznika = new WyborPrzelicznikaKoduDodatkowego(przelicznikiOpakowan);

            this.Audyt = new DaneAudytowe(IdUzytkownika);
            this.DoKompletacji = new List<IPozycjaDoKompletacji>();
            this.Zeskanowane = new List<ZeskanowanyKod>();
            // These private setters go through UstawWartosc and raise PropertyChanged for the
            // initial lists as well.
            this.Nadmiarowe = new List<IPozycjaDoKompletacji>();
        }

        public DaneAudytowe Audyt
        {
            get { return this._audyt; }
            private set { this.UstawWartosc(ref this._audyt, value, nameof(Audyt)); }
        }

        /// <summary>
        /// The start time doubles as the "started" marker, and elapsed time in GetAktualneDane is
        /// measured from it.
        /// </summary>
        public DateTime DataRozpoczecia
        {
            get { return this._dataRozpoczecia; }
            private set { this.UstawWartosc(ref this._dataRozpoczecia, value, nameof(DataRozpoczecia)); }
        }

        public DateTime DataZakonczenia
        {
            get { return this._dataZakonczenia; }
            private set { this.UstawWartosc(ref this._dataZakonczenia, value, nameof(DataZakonczenia)); }
        }

        /// <summary>
        /// Elapsed seconds, taken from GetAktualneDane at the moment Przerwij or Zakoncz is called.
        /// </summary>
        public Double CzasKompletacji
        {
            get { return this._czasKompletacji; }
            private set { this.UstawWartosc(ref this._czasKompletacji, value, nameof(CzasKompletacji)); }
        }

        public Int32 LiczbaResetow
        {
            get { return this._liczbaResetow; }
            private set { this.UstawWartosc(ref this._liczbaResetow, value, nameof(LiczbaResetow)); }
        }

        public Int32 LiczbaBledow
        {
            get { return this._liczbaBledow; }
            private set { this.UstawWartosc(ref this._liczbaBledow, value, nameof(LiczbaBledow)); }
        }

        public List<IPozycjaDoKompletacji> DoKompletacji
        {
            get { return this._doKompletacji; }
            private set { this.UstawWartosc(ref this._doKompletacji, value, nameof(DoKompletacji)); }
        }

        public List<IZgrupowanaPozycjaKompletacji> DoKompletacjiGrupa
        {
            get { return this._doKompletacjiGrupa; }
            private set { this.UstawWartosc(ref this._doKompletacjiGrupa, value, nameof(DoKompletacjiGrupa)); }
        }

        public List<IPozycjaDoKompletacji> Nadmiarowe
        {
            get { return this._nadmiarowe; }
            private set { this.UstawWartosc(ref this._nadmiarowe, value, nameof(Nadmiarowe)); }
        }

        public List<IZgrupowanaPozycjaNadmiarowa> NadmiaroweGrupa
        {
            get { return this._nadmiaroweGrupa; }
            private set { this.UstawWartosc(ref this._nadmiaroweGrupa, value, nameof(NadmiaroweGrupa)); }
        }

        public List<ZeskanowanyKod> Zeskanowane
        {
            get { return this._zeskanowane; }
            private set { this.UstawWartosc(ref this._zeskanowane, value, nameof(Zeskanowane)); }
        }

        /// <summary>
        /// Raises PropertyChanged only when the value changes under default equality. For the list
        /// properties that is reference equality, so adding to or removing from a list raises
        /// nothing; only assigning a new list does.
        /// </summary>
        private void UstawWartosc<T>(ref T pole, T wartosc, String nazwaWlasciwosci)
        {
            // Skipping equal values keeps listeners from being notified when a property is
            // reassigned its own value.
            if (EqualityComparer<T>.Default.Equals(pole, wartosc))
            {
                return;
            }

            pole = wartosc;
            this.OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        /// <summary>
        /// Fails on a null or empty list. Calling it again regroups the new list and clears
        /// NadmiaroweGrupa, but keeps Nadmiarowe, the counters and the scan history.
        /// </summary>
        public void Uruchom(List<IPozycjaDoKompletacji> pozycje)
        {
            if (pozycje == null || !pozycje.Any())
            {
                throw new ArgumentException("Brak pozycji do kompletacji. Kompletacja nie może być uruchomiona.");
            }

            // The caller's list is stored as given, so later changes the caller makes to it show
            // up in code lookups.
            this.DoKompletacji = pozycje;
            this.DataRozpoczecia = DateTime.Now;
            this.DoKompletacjiGrupa = new List<IZgrupowanaPozycjaKompletacji>();
            this.NadmiaroweGrupa = new List<IZgrupowanaPozycjaNadmiarowa>();
            var grupowanie = new GrupowanieService();
            // The empty group list assigned just above is immediately replaced by the grouping
            // result, which raises a second change notification.
            this.DoKompletacjiGrupa = grupowanie.GrupujPozycje(this.DoKompletacji);
        }

        /// <summary>
        /// Scans a single unit and discards the quantity in error and the changed-group lists.
        /// </summary>
        public Boolean Skompletuj(String skanowanyKod, out ZeskanowanaPozycja towarDoKodu)
        {
            Decimal iloscBledna;
            List<ModyfikacjaGrupy> _, __;
            return this.SkompletujWiele(skanowanyKod, Decimal.One, out towarDoKodu, out iloscBledna, out _, out __);
        }

        /// <summary>
        /// Returns true only when the whole scanned quantity fits into remaining group quantities.
        /// Otherwise the excess goes to surplus, is reported in iloscBledna, and towarDoKodu.Ilosc
        /// carries only the part that was actually picked. The two out lists name the groups
        /// touched and by how much, so a caller can refresh only those.
        /// </summary>
        public Boolean SkompletujWiele(String skanowanyKod, Decimal ilosc, out ZeskanowanaPozycja towarDoKodu, out Decimal iloscBledna, out List<ModyfikacjaGrupy> zmienioneGrupyDoKompletacji, out List<ModyfikacjaGrupy> zmienioneGrupyNadmiarowe)
        {
            zmienioneGrupyDoKompletacji = new List<ModyfikacjaGrupy>();
            zmienioneGrupyNadmiarowe = new List<ModyfikacjaGrupy>();
            towarDoKodu = null;
            iloscBledna = default(Decimal);
            // The scan is logged before the started, group and argument checks, so a rejected call
            // still raises LiczbaSkanow.
            this.Zeskanowane.Add(new ZeskanowanyKod(skanowanyKod));

            // Uruchom has not been called yet.
            if (this.DataRozpoczecia == DateTime.MinValue)
            {
                throw new InvalidOperationException("Kompletacja nie została uruchomiona");
            }

            if (this.DoKompletacjiGrupa == null || !this.DoKompletacjiGrupa.Any())
            {
                throw new InvalidOperationException("Brak grupy towarów do kompletacji");
            }

            if (ilosc <= Decimal.Zero)
            {
                throw new ArgumentException("Liczba do kompletacji musi być większa od zera", nameof(ilosc));
            }

            if (String.IsNullOrWhiteSpace(skanowanyKod))
            {
                throw new ArgumentException("Nie podano kodu produktu");
            }

            Boolean wybranoTowarIstniejacy;
            // The flag tells whether the position came from the loaded list (true) or was fetched
            // from the source (false), and it decides how the quantity is computed below.
            var pozycjaZKodem = this.ZnajdzTowarLubPobierz(skanowanyKod, out wybranoTowarIstniejacy);
            // An unknown code is kept as surplus with no item behind it. All of ilosc counts as in
            // error, and the reported position has quantity 0.
            if (pozycjaZKodem == null)
            {
                ModyfikacjaGrupy zmienionaGrupa;
                DodajNadmiarBezTowaru(skanowanyKod, ilosc, out zmienionaGrupa);
                zmienioneGrupyNadmiarowe.Add(zmienionaGrupa);
                iloscBledna = ilosc;
                towarDoKodu = new ZeskanowanaPozycja(skanowanyKod, 0);
                return false;
            }
            else
            {
                towarDoKodu = new ZeskanowanaPozycja(pozycjaZKodem);
                // A loaded position is counted one unit per scanned unit.
                if (wybranoTowarIstniejacy)
                {
                    towarDoKodu.Ilosc = ilosc;
                }
                else
                {
                    // A position fetched from the source uses its own Ilosc as a pack multiplier:
                    // a source item with Ilosc 6 scanned twice gives 12. A zero or negative Ilosc
                    // falls back to the plain count.
                    towarDoKodu.Ilosc = pozycjaZKodem.Ilosc > Decimal.Zero ? pozycjaZKodem.Ilosc * ilosc : ilosc;
                }
            }






            // ZNALEZIONO TOWAR
            var iloscDoOdkodowania = towarDoKodu.Ilosc;

            //przeliczniki KOD DODATKOWY 
            var przelicznik = this._wyborPrzelicznika.Wybierz(skanowanyKod, pozycjaZKodem.IdAsortymentu);
            // A converter for this code and asortment replaces the quantity computed above,
            // including any pack multiplier, but only when its base unit equals the position's
            // unit.
            if (przelicznik != null)
            {
                // With a different unit the mismatch is only logged, and the earlier quantity is
                // used unchanged.
                if (przelicznik.JmPodstawowa != pozycjaZKodem.JednostkaMiary)
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Wykryto przelicznik dla kodu '{skanowanyKod}' w towarze '{pozycjaZKodem.Symbol}' ({pozycjaZKodem.IdAsortymentu}) w jednostce  '{przelicznik.JmPodstawowa}'. Niezgodna jednostka pozycji '{pozycjaZKodem.JednostkaMiary}'");
                }
                else
                {
                    // For example, ilosc 2 with IloscPodstawowejJm 10 picks 20 base units.
                    iloscDoOdkodowania = ilosc * przelicznik.IloscPodstawowejJm;
                }
            }


            // DODANO JAKO NADMIAROWE
            var pasujace = (from _ in this.DoKompletacjiGrupa where _.IdAsortymentu == pozycjaZKodem.IdAsortymentu && _.Nazwa == pozycjaZKodem.Nazwa && _.JednostkaMiary == pozycjaZKodem.JednostkaMiary select _).ToList();
            // Groups are matched on asortment, name and unit together. When none match, the whole
            // converted quantity becomes surplus and the reported picked quantity is zero.
            if (pasujace == null || !pasujace.Any())
            {
                ModyfikacjaGrupy zmienionaGrupa;
                DodajNadmiarZTowaru(pozycjaZKodem, iloscDoOdkodowania, out zmienionaGrupa);
                zmienioneGrupyNadmiarowe.Add(zmienionaGrupa);
                iloscBledna = iloscDoOdkodowania;
                towarDoKodu.Ilosc = Decimal.Zero;
                return false;
            }



            // SKOMPLETOWANO POZYCJE
            var pozostaloDoSkompletowania = iloscDoOdkodowania;
            // Remaining quantities are filled in list order. With groups that still need 3 and 5,
            // a scan of 6 takes 3 from the first and 3 from the second and leaves 0. A scan of 10
            // fills both and leaves 2 over.
            foreach (var grupaPozycji in pasujace)
            {
                if (grupaPozycji.IloscPozostalaTowarow != Decimal.Zero)
                {
                    // The remainder fits into this group, so the loop stops here. Groups with
                    // nothing left are skipped by the surrounding check.
                    if (grupaPozycji.IloscPozostalaTowarow >= pozostaloDoSkompletowania)
                    {
                        grupaPozycji.SkompletujKilka(pozostaloDoSkompletowania);
                        zmienioneGrupyDoKompletacji.Add(new ModyfikacjaGrupy(grupaPozycji.Id, pozostaloDoSkompletowania));
                        pozostaloDoSkompletowania = 0;
                        break;
                    }
                    else if (grupaPozycji.IloscPozostalaTowarow < pozostaloDoSkompletowania)
                    {
                        // This group can take only part of the remainder, so it is filled
                        // completely and the rest moves on to the next group.
                        var roznica = grupaPozycji.IloscPozostalaTowarow;
                        pozostaloDoSkompletowania -= roznica;
                        grupaPozycji.SkompletujKilka(roznica);
                        zmienioneGrupyDoKompletacji.Add(new ModyfikacjaGrupy(grupaPozycji.Id, roznica));
                    }
                    else
                    {
                        throw new InvalidOperationException(String.Format("Nieprzewidziane: pozostało w grupie: {0}, pozostało do oznaczenia: {1}", grupaPozycji.IloscPozostalaTowarow, pozostaloDoSkompletowania));
                    }
                }
            }


            // Anything the matching groups could not absorb becomes surplus. With the scan of 10
            // above, 2 go to surplus, 8 are reported as picked, and the method returns false.
            if (pozostaloDoSkompletowania > Decimal.Zero)
            {
                ModyfikacjaGrupy zmienionaGrupa;
                DodajNadmiarZTowaru(pozycjaZKodem, pozostaloDoSkompletowania, out zmienionaGrupa);
                zmienioneGrupyNadmiarowe.Add(zmienionaGrupa);
                iloscBledna = pozostaloDoSkompletowania;
                if (towarDoKodu != null)
                {
                    towarDoKodu.Ilosc = iloscDoOdkodowania - pozostaloDoSkompletowania;
                }
                return false;
            }
            else
            {
                if (towarDoKodu != null)
                {
                    towarDoKodu.Ilosc = iloscDoOdkodowania;
                }
                return true;
            }
        }

        /// <summary>
        /// Builds a placeholder position carrying only the code and quantity, with empty asortment,
        /// symbol and unit. Removal of an unknown code later looks for surplus groups with exactly
        /// these empty fields.
        /// </summary>
        private void DodajNadmiarBezTowaru(String kod, Decimal ilosc, out ModyfikacjaGrupy zmienionaGrupa)
        {
            var towarNadmiarowy = new PozycjaDoKompletacji();
            towarNadmiarowy.IdAsortymentu = String.Empty;
            towarNadmiarowy.Kod = kod;
            towarNadmiarowy.Symbol = String.Empty;
            towarNadmiarowy.JednostkaMiary = String.Empty;
            towarNadmiarowy.Ilosc = ilosc;

            this.DodajNadmiarZTowaru(towarNadmiarowy, ilosc, out zmienionaGrupa);
        }

        /// <summary>
        /// Every call counts as one error. The item is logged in Nadmiarowe and then either starts
        /// a new surplus group or adds to an existing one.
        /// </summary>
        private void DodajNadmiarZTowaru(IPozycjaDoKompletacji towar, Decimal ilosc, out ModyfikacjaGrupy grupaZmodyfikowana)
        {
            // The quantity is written onto the item object itself before it is logged, so the
            // logged entry carries the surplus amount, not the scanned one.
            towar.Ilosc = ilosc;
            this.Nadmiarowe.Add(towar);

            // Surplus groups are keyed by code, asortment and unit. Removal methods match surplus
            // by asortment, name and unit instead.
            var grupyPasujace = (from _ in this.NadmiaroweGrupa where _.Kod == towar.Kod && _.IdAsortymentu == towar.IdAsortymentu && _.JednostkaMiary == towar.JednostkaMiary select _).FirstOrDefault();
            if (grupyPasujace == null)
            {
                var grupa = new ZgrupowanaPozycjaNadmiarowa(towar);
                this.NadmiaroweGrupa.Add(grupa);
                grupaZmodyfikowana = new ModyfikacjaGrupy(grupa.Id, ilosc);
            }
            else
            {
                grupyPasujace.DodajPozycje(ilosc);
                grupaZmodyfikowana = new ModyfikacjaGrupy(grupyPasujace.Id, ilosc);
            }

            this.LiczbaBledow++;
        }

        /// <summary>
        /// Resolves a code in two stages: first the loaded positions, by main or additional code,
        /// then the source. Each stage returns its single match directly and asks the user when
        /// there are several. A cancelled choice throws, and null comes back only when the source
        /// returns nothing.
        /// </summary>
        private IPozycjaDoKompletacji ZnajdzTowarLubPobierz(string kod, out Boolean czyIstniejacyDoKompletacji)
        {
            czyIstniejacyDoKompletacji = false;


            // w bazie już są pobrane towary
            var pozycje = (from pozycja in this.DoKompletacji where pozycja.Kod == kod || pozycja.DodatkoweKody.Contains(kod) select pozycja).ToList();
            // Duplicates among the loaded matches are filtered out first, so only distinct
            // candidates trigger a user choice.
            var filtr = new FiltrowaniePozycjiService();
            var filtrowanePozycje =  filtr.UsunZduplikowane(pozycje);
            // Exactly one loaded position: it is used without asking the user.
            if (filtrowanePozycje.Count == 1)
            {
                czyIstniejacyDoKompletacji = true;
                return filtrowanePozycje.FirstOrDefault();
            }

            // Several loaded candidates: the user must choose one, and no choice aborts the whole
            // scan or removal with an exception.
            if (filtrowanePozycje.Count > 1)
            {
                var wybranaPozycja = this._wyborTowaru.Wybierz(filtrowanePozycje);
                if (wybranaPozycja == null)
                {
                    throw new InvalidOperationException("Brak wyboru towaru przez użytkownika");
                }
                czyIstniejacyDoKompletacji = true;
                return wybranaPozycja;
            }



            // pobór towarów
            var pobrane = this._zrodlo.PobierzPozycje(kod);
            // A code unknown both locally and to the source yields null. Callers treat that as an
            // itemless code.
            if (pobrane == null || !pobrane.Any())
            {
                return null;
            }

            // Source results never set the flag, so their own Ilosc is later used as a multiplier.
            if (pobrane.Count == 1)
            {
                return pobrane.FirstOrDefault();
            }

            // Several source items share the code, so the user must choose, exactly as for loaded
            // positions.
            var wybrana = this._wyborTowaru.Wybierz(pobrane);
            if (wybrana == null)
            {
                throw new InvalidOperationException("Brak wyboru towaru przez użytkownika");
            }
            return wybrana;
        }

        /// <summary>
        /// Marks the whole group with this id as picked. An unknown id throws a general Exception
        /// rather than returning false.
        /// </summary>
        public bool SkompletujGrupe(string idGrupy)
        {
            if (string.IsNullOrWhiteSpace(idGrupy))
            {
                throw new ArgumentException("Brak podanego identyfikatora grupy do skompletowania");
            }

            var grupa = this.DoKompletacjiGrupa.FirstOrDefault(x => x.Id == idGrupy);
            if (grupa == null)
            {
                throw new Exception("Nie znaleziono grupy o id: " + idGrupy);
            }

            grupa.SkompletujGrupe();
            return true;
        }

        /// <summary>
        /// Picks one unit in the group with this id.
        /// </summary>
        public bool SkompletujJednaWGrupie(string idGrupy)
        {
            if (string.IsNullOrWhiteSpace(idGrupy))
            {
                throw new ArgumentException("Brak podanego identyfikatora grupy do skompletowania");
            }

            var grupa = this.DoKompletacjiGrupa.FirstOrDefault(x => x.Id == idGrupy);
            if (grupa == null)
            {
                throw new Exception("Nie znaleziono grupy o id: " + idGrupy);
            }

            // At least one whole unit must remain: a group with 0.5 left throws
            // KomunikatException, and nothing is changed.
            if (grupa.IloscPozostalaTowarow < 1)
            {
                throw new KomunikatException(String.Format("Nie można dodać pozycji do grupy - zbyt mało pozostało do skompletowania ({0})", grupa.IloscPozostalaTowarow));
            }


            grupa.SkompletujJedna();
            return true;
        }

        /// <summary>
        /// Removes a single unit of the scanned code and discards the changed-group lists.
        /// </summary>
        public bool UsunPozycje(String kod, out ZeskanowanaPozycja usunietyTowar)
        {
            List<ModyfikacjaGrupy> _, __;
            return this.UsunWielePozycji(kod, Decimal.One, out usunietyTowar, out __, out _);
        }



        /// <summary>
        /// Reverses scans. An itemless code takes quantity only from surplus groups; a found item
        /// takes first from its surplus and then from picked quantities. Unlike scanning, this
        /// method does not check that Uruchom has run.
        /// </summary>
        public bool UsunWielePozycji(String skanowanyKod, Decimal ilosc, out ZeskanowanaPozycja usunietyTowar, out List<ModyfikacjaGrupy> zmienioneGrupyDoKompletacji, out List<ModyfikacjaGrupy> zmienioneGrupyNadmiarowe)
        {
            zmienioneGrupyDoKompletacji = new List<ModyfikacjaGrupy>();
            zmienioneGrupyNadmiarowe = new List<ModyfikacjaGrupy>();
            usunietyTowar = null;
            // Removal codes are recorded in the same scan history as picking codes.
            this.Zeskanowane.Add(new ZeskanowanyKod(skanowanyKod));

            if (String.IsNullOrWhiteSpace(skanowanyKod))
            {
                throw new ArgumentException("Nie podano kodu do usunięcia");
            }

            if (ilosc <= Decimal.Zero)
            {
                throw new ArgumentException("Liczba do usunięcia musi być większa od zera", nameof(ilosc));
            }


            Boolean wybranoKodIstniejacy;
            var towarDoUsuniecia = this.ZnajdzTowarLubPobierz(skanowanyKod, out wybranoKodIstniejacy);
            if (towarDoUsuniecia == null)
            {
                // usunięcie bez towaru - nowy kod

                var nadmiarowe = (from _ in this.NadmiaroweGrupa where _.Kod == skanowanyKod && String.IsNullOrEmpty(_.IdAsortymentu) && String.IsNullOrEmpty(_.Nazwa) && String.IsNullOrEmpty(_.JednostkaMiary) select _).ToList();
                // Itemless surplus groups for this code are summed first, so removing more than
                // they hold throws before anything is changed.
                var sumaNadmiarowychKod = nadmiarowe.Sum(x => x.IloscTowarow);

                // A mismatch throws here; an exact match drops every such group; a smaller amount
                // is drained across the groups below.
                if (sumaNadmiarowychKod < ilosc)
                {
                    throw new InvalidOperationException(String.Format("Brak wystarczającej ilości ({0}) towaru nadmiarowego do usunięcia '{1}' w ilości '{2}'", sumaNadmiarowychKod, skanowanyKod, ilosc));
                }
                else if (sumaNadmiarowychKod == ilosc)
                {
                    // usunięcie grupy
                    foreach (var grupa in nadmiarowe)
                    {
                        this.NadmiaroweGrupa.Remove(grupa);
                        zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(grupa.Id, -grupa.IloscTowarow));
                    }
                }
                else
                {
                    // Groups are drained in list order. With itemless groups of 2 and 3, removing
                    // 4 drops the first group, leaving 2 to remove, and reduces the second to 1.
                    var pozostaloDoUsuniecia = ilosc;

                    // usuwanie pozycji w nadmiarowych
                    foreach (var nadmiarowa in nadmiarowe)
                    {
                        // The group holds more than remains to remove, so it is only reduced.
                        if (nadmiarowa.IloscTowarow > pozostaloDoUsuniecia)
                        {
                            nadmiarowa.IloscTowarow -= pozostaloDoUsuniecia;
                            zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowa.Id, -pozostaloDoUsuniecia));
                            pozostaloDoUsuniecia = 0;
                        }
                        else if (nadmiarowa.IloscTowarow == pozostaloDoUsuniecia)
                        {
                            this.NadmiaroweGrupa.Remove(nadmiarowa);
                            zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowa.Id, -pozostaloDoUsuniecia));
                            pozostaloDoUsuniecia = 0;
                        }
                        else
                        {
                            pozostaloDoUsuniecia -= nadmiarowa.IloscTowarow;
                            this.NadmiaroweGrupa.Remove(nadmiarowa);
                            zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowa.Id, -nadmiarowa.IloscTowarow));
                        }
                    }
                }

                // Itemless removal reports the code with the requested quantity.
                usunietyTowar = new ZeskanowanaPozycja(skanowanyKod, ilosc);
                return true;
            }
            else
            {
                // znaleziono towar 
                usunietyTowar = new ZeskanowanaPozycja(towarDoUsuniecia);
                // The quantity is derived the same way as when scanning, so removing a scan undoes
                // exactly what that scan added, pack multiplier and converter included.
                Decimal iloscDoUsuniecia;
                if (wybranoKodIstniejacy)
                {
                    iloscDoUsuniecia = ilosc;
                }
                else
                {
                    iloscDoUsuniecia = towarDoUsuniecia.Ilosc != Decimal.Zero ? towarDoUsuniecia.Ilosc * ilosc : ilosc;
                }

                // Kod dodatkowy o przeliczniku
                var przelicznik = this._wyborPrzelicznika.Wybierz(skanowanyKod, towarDoUsuniecia.IdAsortymentu);
                if (przelicznik != null)
                {
                    if (przelicznik.JmPodstawowa != towarDoUsuniecia.JednostkaMiary)
                    {
                        Loger.Instance.ZalogujWaznaInformacje($"Wykryto przelicznik dla kodu '{skanowanyKod}' w towarze '{towarDoUsuniecia.Symbol}' ({towarDoUsuniecia.IdAsortymentu}) w jednostce  '{przelicznik.JmPodstawowa}'. Niezgodna jednostka pozycji '{towarDoUsuniecia.JednostkaMiary}'");
                    }
                    else
                    {
                        iloscDoUsuniecia = ilosc * przelicznik.IloscPodstawowejJm;
                    }
                }

                // Availability spans surplus and already-picked quantities of the same asortment,
                // name and unit.
                var sumaNadmiarowych = (from _ in this.NadmiaroweGrupa where _.IdAsortymentu == towarDoUsuniecia.IdAsortymentu && _.Nazwa == towarDoUsuniecia.Nazwa && _.JednostkaMiary == towarDoUsuniecia.JednostkaMiary select _.IloscTowarow).Sum();
                var sumaKompletowanych = (from _ in this.DoKompletacjiGrupa where _.IdAsortymentu == towarDoUsuniecia.IdAsortymentu && _.Nazwa == towarDoUsuniecia.Nazwa && _.JednostkaMiary == towarDoUsuniecia.JednostkaMiary select _.IloscSkompletowanychTowarow).Sum();

                var maxDostepnosc = sumaNadmiarowych + sumaKompletowanych;
                // Asking to remove more than is available changes nothing and returns false,
                // although usunietyTowar is already filled.
                if (iloscDoUsuniecia > maxDostepnosc)
                {
                    return false;
                }

                // Surplus is drained before picked quantities, matching surplus groups in list
                // order. With 2 in surplus and 5 picked, removing 4 drops the surplus group
                // and takes 2 from the picked ones.
                var nadmiarowaPozycja = this.NadmiaroweGrupa.FirstOrDefault(x => x.IdAsortymentu == towarDoUsuniecia.IdAsortymentu && x.Nazwa == towarDoUsuniecia.Nazwa && x.JednostkaMiary == towarDoUsuniecia.JednostkaMiary);
                if (nadmiarowaPozycja != null)
                {
                    // When the first matching surplus group covers the request it is reduced or
                    // dropped, and picked groups are not touched.
                    if (nadmiarowaPozycja.IloscTowarow > iloscDoUsuniecia)
                    {
                        // odjęcie towarów w nadmiarowych
                        nadmiarowaPozycja.IloscTowarow -= iloscDoUsuniecia;
                        zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowaPozycja.Id, -iloscDoUsuniecia));
                        return true;
                    }
                    else if (nadmiarowaPozycja.IloscTowarow == iloscDoUsuniecia)
                    {
                        this.NadmiaroweGrupa.Remove(nadmiarowaPozycja);
                        zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowaPozycja.Id, -iloscDoUsuniecia));
                        return true;
                    }
                    else if (nadmiarowaPozycja.IloscTowarow < iloscDoUsuniecia)
                    {
                        // The first surplus group is not enough: it is dropped, and the remainder
                        // is taken from later matching surplus groups before any picked quantity.
                        var resztaDoUsuniecia = iloscDoUsuniecia - nadmiarowaPozycja.IloscTowarow;

                        this.NadmiaroweGrupa.Remove(nadmiarowaPozycja);
                        zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(nadmiarowaPozycja.Id, -nadmiarowaPozycja.IloscTowarow));

                        // The query is materialized so that groups can be removed from
                        // NadmiaroweGrupa while the loop runs.
                        foreach (var kolejna in this.NadmiaroweGrupa.Where(x => x.IdAsortymentu == towarDoUsuniecia.IdAsortymentu && x.Nazwa == towarDoUsuniecia.Nazwa && x.JednostkaMiary == towarDoUsuniecia.JednostkaMiary).ToList())
                        {
                            if (resztaDoUsuniecia <= Decimal.Zero)
                            {
                                break;
                            }
                            // Takes whatever this group can give: a group of 3 against a remainder
                            // of 5 is removed whole and leaves 2; against a remainder of 1 it is
                            // reduced to 2.
                            var zKolejnej = Math.Min(kolejna.IloscTowarow, resztaDoUsuniecia);
                            if (zKolejnej == kolejna.IloscTowarow)
                            {
                                this.NadmiaroweGrupa.Remove(kolejna);
                            }
                            else
                            {
                                kolejna.IloscTowarow -= zKolejnej;
                            }
                            zmienioneGrupyNadmiarowe.Add(new ModyfikacjaGrupy(kolejna.Id, -zKolejnej));
                            resztaDoUsuniecia -= zKolejnej;
                        }

                        // Only what surplus could not cover is taken from picked quantities.
                        if (resztaDoUsuniecia > Decimal.Zero)
                        {
                            List<ModyfikacjaGrupy> zmienioneGrupyDoKomp;
                            UsunZKompletowanych(towarDoUsuniecia, resztaDoUsuniecia, out zmienioneGrupyDoKomp);
                            if (zmienioneGrupyDoKomp != null && zmienioneGrupyDoKomp.Any())
                            {
                                zmienioneGrupyDoKompletacji.AddRange(zmienioneGrupyDoKomp);
                            }
                        }
                    }
                }
                else
                {
                    // Without matching surplus, the whole quantity comes off picked quantities.
                    // The availability check above ensures they hold enough.
                    List<ModyfikacjaGrupy> zmienioneGrupyDoKomp;
                    UsunZKompletowanych(towarDoUsuniecia, iloscDoUsuniecia, out zmienioneGrupyDoKomp);
                    if (zmienioneGrupyDoKomp != null && zmienioneGrupyDoKomp.Any())
                    {
                        zmienioneGrupyDoKompletacji.AddRange(zmienioneGrupyDoKomp);
                    }
                }


                return true;

            }
        }


        /// <summary>
        /// Takes picked quantity back from matching groups in list order and reports each change as
        /// a negative amount. For example, with groups holding 1 and 4 picked, removing 3 takes 1
        /// and then 2. It throws if the groups together hold too little.
        /// </summary>
        private void UsunZKompletowanych(IPozycjaDoKompletacji towar, Decimal ilosc, out List<ModyfikacjaGrupy> zmienioneGrupy)
        {
            zmienioneGrupy = new List<ModyfikacjaGrupy>();

            if (towar == null)
            {
                throw new ArgumentException("Nie podano towaru do usunięcia ze skompletowanych towarów");
            }

            if (ilosc <= Decimal.Zero)
            {
                throw new ArgumentNullException("Nie można usuwać ilości mniejszej rób równej zero");
            }

            // Matching uses asortment, name and unit, the same key used when picking.
            var grupyPozycji = (from _ in this.DoKompletacjiGrupa where _.IdAsortymentu == towar.IdAsortymentu && _.Nazwa == towar.Nazwa && _.JednostkaMiary == towar.JednostkaMiary select _).ToList();
            var pozostaloDoUsuniecia = ilosc;
            // Groups with nothing picked fall through both branches and are skipped.
            foreach (var grupa in grupyPozycji)
            {
                if (grupa.IloscSkompletowanychTowarow >= pozostaloDoUsuniecia)
                {
                    grupa.OdejmijKilka(pozostaloDoUsuniecia);
                    zmienioneGrupy.Add(new ModyfikacjaGrupy(grupa.Id, -pozostaloDoUsuniecia));
                    pozostaloDoUsuniecia = 0;
                    break;
                }
                else if (grupa.IloscSkompletowanychTowarow > Decimal.Zero && grupa.IloscSkompletowanychTowarow < pozostaloDoUsuniecia)
                {
                    var roznica = grupa.IloscSkompletowanychTowarow;
                    grupa.OdejmijKilka(roznica);
                    zmienioneGrupy.Add(new ModyfikacjaGrupy(grupa.Id, -roznica));
                    pozostaloDoUsuniecia -= roznica;
                }
            }

            // Reaching this point means the matching groups held less than requested, even though
            // everything they held has already been subtracted.
            if (pozostaloDoUsuniecia > Decimal.Zero)
            {
                throw new Exception(String.Format("Pozostało {0} do usunięcia ale nie ma z czego.", pozostaloDoUsuniecia));
            }
        }

        /// <summary>
        /// Usuwa towary nadmiarwoe o podanym kodzie w danej grupie
        /// </summary>
        /// <param name="idGrupy">Identyfikator grupy do edycji</param>
        /// <returns>Prawda, jesli pozycja została usunięta, w.p.p Fałsz</returns>
        public bool UsunPozycjeZNadmiarowych(string idGrupy)
        {
            // Removes one unit from a surplus group; a group at one unit or less is dropped. Only
            // the group changes: Nadmiarowe and LiczbaBledow stay as they were.
            if (string.IsNullOrWhiteSpace(idGrupy))
            {
                throw new ArgumentException("Nie podano identyfikatora grupy");
            }

            var nadmiarowa = this.NadmiaroweGrupa.FirstOrDefault(x => x.Id == idGrupy);
            // Amounts above one are reduced through the group itself.
            if (nadmiarowa.IloscTowarow > Decimal.One)
            {
                nadmiarowa.UsunPozycje(1);
            }
            else if (nadmiarowa.IloscTowarow == Decimal.One)
            {
                this.NadmiaroweGrupa.Remove(nadmiarowa);
            }
            else
            {
                // nie powinno wystąpić
                this.NadmiaroweGrupa.Remove(nadmiarowa);
            }

            return true;
        }

        /// <summary>
        /// Drops an entire surplus group by id. Nadmiarowe and LiczbaBledow keep their entries, so
        /// the summary still counts those surplus scans.
        /// </summary>
        public bool UsunGrupeZNadmiarowych(string idGrupy)
        {
            if (string.IsNullOrWhiteSpace(idGrupy))
            {
                throw new ArgumentException("Nie podano identyfikatora grupy do usunięcia");
            }

            var nadmiarowa = this.NadmiaroweGrupa.FirstOrDefault(x => x.Id == idGrupy);
            if (nadmiarowa == null)
            {
                throw new InvalidOperationException("Nie ma grupy od podanym id (" + idGrupy + ")");
            }
            // Only the group list changes; there is no report of the removed quantity.
            this.NadmiaroweGrupa.Remove(nadmiarowa);

            return true;
        }

        /// <summary>
        /// Clears picking in one group by delegating to that group's own reset. An unknown id
        /// throws.
        /// </summary>
        public Boolean ResetujGrupeDoKompletacji(String idGrupy)
        {
            if (string.IsNullOrWhiteSpace(idGrupy))
            {
                throw new ArgumentException("Nie podano identyfikatora grupy");
            }

            var grupa = this.DoKompletacjiGrupa.FirstOrDefault(x => x.Id == idGrupy);
            if (grupa == null)
            {
                throw new InvalidOperationException("Nie znaleziono grupy o id: " + idGrupy);
            }

            grupa.Resetuj();
            return true;
        }

        /// <summary>
        /// Clears all picking and surplus and starts a new scan history, while keeping the
        /// positions, the start time and LiczbaBledow.
        /// </summary>
        public void Resetuj()
        {
            foreach (var grpa in this.DoKompletacjiGrupa)
            {
                grpa.Resetuj();
            }

            // New lists are assigned rather than cleared, so PropertyChanged fires for each of
            // them.
            this.Nadmiarowe = new List<IPozycjaDoKompletacji>();
            this.NadmiaroweGrupa = new List<IZgrupowanaPozycjaNadmiarowa>();
            this.Zeskanowane = new List<ZeskanowanyKod>();

            // Each full reset counts once in the summary.
            this.LiczbaResetow++;
        }

        /// <summary>
        /// Complete means no surplus group exists and the remaining quantities of all groups add up
        /// to zero or less.
        /// </summary>
        public Boolean SprawdzCzySkompletowane()
        {
            if (this.NadmiaroweGrupa.Any())
            {
                return false;
            }

            // Remaining quantities are summed across groups, so one group that is over-picked
            // could offset another.
            var doSkompletowania = this.DoKompletacjiGrupa.Sum(x => x.IloscPozostalaTowarow);
            if (doSkompletowania > Decimal.Zero)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Ends the session without requiring completion and returns a summary marked unfinished,
        /// including a state snapshot that WczytajDaneTymczasowe can load later.
        /// </summary>
        public DaneKompletacji Przerwij()
        {
            // The duration is measured here, just before DataZakonczenia is stamped, so the two
            // can differ slightly.
            var akt = this.GetAktualneDane();

            this.DataZakonczenia = DateTime.Now;
            this.CzasKompletacji = akt.CzasTrwania;
            return new DaneKompletacji()
            {
                DataRozpoczecia = this.DataRozpoczecia,
                DataZakonczenia = this.DataZakonczenia,
                CzasTrwania = akt.CzasTrwania,
                Audyt = this.Audyt,
                LiczbaBlednychSkanow = akt.LiczbaBlednychSkanow,
                LiczbaResetow = akt.LiczbaResetow,
                LiczbaPozycji = this.DoKompletacji.Count,
                LiczbaSkanow = akt.LiczbaSkanow,
                LiczbaNadmiarowych = akt.LiczbaNadmiarowych,
                CzyZakonczona = false,
                Zrodlo = this._daneZrodla,
                DodatkoweZrodla = this._dodatkoweZrodla,
                StanTmp = akt.StanTmp,
            };
        }

        public AktualneDaneKompletacji GetAktualneDane()
        {
            // Live statistics: elapsed seconds since DataRozpoczecia, the error and reset
            // counters, the number of scan-history entries, the number of surplus entries, and a
            // state snapshot.
            return new AktualneDaneKompletacji()
            {
                CzasTrwania = (DateTime.Now - this.DataRozpoczecia).TotalSeconds,
                LiczbaBlednychSkanow = this.LiczbaBledow,
                LiczbaResetow = this.LiczbaResetow,
                LiczbaSkanow = this.Zeskanowane.Count,
                LiczbaNadmiarowych = this.Nadmiarowe.Count,
                StanTmp = this.GetStanTymczasowy(),
            };
        }

        /// <summary>
        /// Snapshot of progress: picked groups with a positive amount and surplus groups with a
        /// positive amount, both saved into the same Skompletowane list.
        /// </summary>
        private AgregatStanuKompletacji GetStanTymczasowy()
        {
            var tmp = new AgregatStanuKompletacji();
            foreach (var pozycja in this.DoKompletacjiGrupa.Where(x => x.IloscSkompletowanychTowarow > Decimal.Zero))
            {
                var pozycjaDoZapisu = pozycja.GetDoZapisu();
                tmp.Skompletowane.Add(pozycjaDoZapisu);
            }
            // Surplus sits in the same list as picked groups, so WczytajDaneTymczasowe tells them
            // apart only by whether a group with the same asortment and unit exists.
            foreach (var nad in this.NadmiaroweGrupa.Where(x => x.IloscTowarow > Decimal.Zero))
            {
                var pozycjaDoZapisu = nad.GetDoZapisu();
                tmp.Skompletowane.Add(pozycjaDoZapisu);
            }
            return tmp;
        }


        /// <summary>
        /// Same summary as Przerwij but marked finished. It is allowed only when
        /// SprawdzCzySkompletowane holds, and otherwise throws without stamping an end time.
        /// </summary>
        public DaneKompletacji Zakoncz()
        {
            if (this.SprawdzCzySkompletowane())
            {
                var akt = this.GetAktualneDane();
                this.DataZakonczenia = DateTime.Now;
                this.CzasKompletacji = akt.CzasTrwania;
                return new DaneKompletacji()
                {
                    DataRozpoczecia = this.DataRozpoczecia,
                    DataZakonczenia = this.DataZakonczenia,
                    CzasTrwania = akt.CzasTrwania,
                    Audyt = this.Audyt,
                    LiczbaBlednychSkanow = akt.LiczbaBlednychSkanow,
                    LiczbaResetow = akt.LiczbaResetow,
                    LiczbaPozycji = this.DoKompletacji.Count,
                    LiczbaSkanow = akt.LiczbaSkanow,
                    LiczbaNadmiarowych = akt.LiczbaNadmiarowych,
                    CzyZakonczona = true,
                    Zrodlo = this._daneZrodla,
                    DodatkoweZrodla = this._dodatkoweZrodla,
                    StanTmp = akt.StanTmp,
                };
            }
            else
            {
                throw new InvalidOperationException("Nie można zakończyć kompletacji bez skompletowania wszystkich pozycji.");
            }
        }

        /// <summary>
        /// Fully picks every group flagged as drobnica; it returns true regardless of how many
        /// groups matched.
        /// </summary>
        public bool SkompletujDrobnice()
        {
            foreach (var item in this.DoKompletacjiGrupa)
            {
                if (item.CzyDrobnica)
                {
                    item.SkompletujGrupe();
                }
            }
            return true;
        }

        /// <summary>
        /// Resets every group flagged as drobnica, undoing SkompletujDrobnice or any scans into
        /// those groups.
        /// </summary>
        public bool UsunDrobnice()
        {
            foreach (var item in this.DoKompletacjiGrupa)
            {
                if (item.CzyDrobnica)
                {
                    item.Resetuj();
                }
            }
            return true;
        }

        /// <summary>
        /// Quantity still to pick across all groups whose main or additional codes include this
        /// code; it is 0 when none match.
        /// </summary>
        public decimal PozostaloDlaKodu(string kod)
        {
            return this.DoKompletacjiGrupa.Where(x => x.Kod == kod || x.DodatkoweKody.Contains(kod)).Sum(x => x.IloscPozostalaTowarow);
        }

        /// <summary>
        /// Surplus quantity for this code, matched on the main or additional codes of surplus
        /// groups.
        /// </summary>
        public decimal NadmiaroweDlaKodu(string kod)
        {
            return this.NadmiaroweGrupa.Where(x => x.Kod == kod || x.DodatkoweKody.Contains(kod)).Sum(x => x.IloscTowarow);
        }


        /// <summary>
        /// Replays a snapshot made by GetStanTymczasowy. It must run after Uruchom, because it adds
        /// to the groups that Uruchom creates. The counters, Nadmiarowe and scan history are left
        /// as they are.
        /// </summary>
        public void WczytajDaneTymczasowe(AgregatStanuKompletacji stanTymczasowy)
        {
            // A null snapshot is ignored, so a session with no saved state can call this
            // unconditionally.
            if (stanTymczasowy == null)
            {
                return;
            }

            // A null or empty Skompletowane list also leaves the session unchanged.
            if (stanTymczasowy.Skompletowane?.Any() == true)
            {
                foreach (var item in stanTymczasowy.Skompletowane)
                {
                    var tmp = item;

                    // Only the first group with the same asortment and unit receives the saved
                    // amount, even if several groups share that key.
                    var towar = this.DoKompletacjiGrupa.FirstOrDefault(x => x.IdAsortymentu == tmp.IdAsortymentu && x.JednostkaMiary == tmp.JednostkaMiary);
                    // With no matching group, the entry is restored as a surplus group built field
                    // by field from the saved values.
                    if (towar != null)
                    {
                        towar.SkompletujKilka(tmp.IloscSkompletowanychTowarow);
                    }
                    else
                    {
                        var doDodania = new ZgrupowanaPozycjaNadmiarowa();
                        doDodania.IdAsortymentu = tmp.IdAsortymentu;
                        doDodania.Symbol = tmp.Symbol;
                        doDodania.Kod = tmp.Kod;
                        doDodania.JednostkaMiary = tmp.JednostkaMiary;
                        // Nazwa is not saved with the state, but removal matches surplus on it, so it
                        // is taken again from the source's item of the same asortment and unit.
                        doDodania.Nazwa = String.IsNullOrEmpty(tmp.IdAsortymentu) || String.IsNullOrEmpty(tmp.Kod)
                            ? String.Empty
                            : this._zrodlo.PobierzPozycje(tmp.Kod)?.FirstOrDefault(x => x.IdAsortymentu == tmp.IdAsortymentu && x.JednostkaMiary == tmp.JednostkaMiary)?.Nazwa ?? String.Empty;
                        doDodania.IloscTowarow = tmp.IloscSkompletowanychTowarow;
                        this.NadmiaroweGrupa.Add(doDodania);
                    }
                }
            }
        }

        /// <summary>
        /// Kept out of serialization, so a deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given arguments; UstawWartosc calls it after each real
        /// change.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot leave a null to invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }



}
