/*
 * Copies shipment data in both directions between the form's bound properties and four shipment
 * models: a courier service, a mini parcel, a postal parcel and a pallet shipment. The Wyswietl
 * methods read a model into the properties and set each matching Czy...Wlaczony flag to true. The
 * Utworz methods build a new model from the current property values, choose Metoda from the
 * shipment kind or category, and throw KomunikatException or NotImplementedException when the
 * input is not accepted. The courier and pallet paths share the cash-on-delivery properties and
 * the Podpaczki collection. Podpaczki holds courier sub-services in one case and sub-pallets in
 * the other. Wartosc is read and written unchanged by the courier and postal parcel paths, while
 * the mini parcel path stores it in hundredths.
 */
namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
    using DorvaTor.Utils.ExtensionMethods;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY;
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections.Generic;
    using DorvaTor.ModelSTD.WYJATKI;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using System.Collections.ObjectModel;
    public partial class FormularzListuPocztyViewModel : DorvaTor.View.PRZEWOZNIK.COMON.FormularzListuViewModelBase
    {
        #region METODY POCZTA POLSKA KURIER

        /// <summary>
        /// Loads a courier service into the form. Each of the six delivery options reads as false
        /// when doreczenie is null. Pobranie and ubezpieczenie fall back to a zero amount,
        /// bank-account return, empty strings and STANDARD insurance, so loading a service without
        /// those blocks overwrites values left from a previously shown shipment.
        /// </summary>
        private void WyswietlPrzesylkeKurierska(UslugaKurierskaType przesylka)
        {
            DoreczenieDoRakWlasnych = przesylka.doreczenie != null ? przesylka.doreczenie.doRakWlasnych : false;
            CzyDoreczenieDoRakWlasnychWlaczone = true;
            DoreczeniePo17 = przesylka.doreczenie != null ? przesylka.doreczenie.po17 : false;
            CzyDoreczeniePo17Wlaczone = true;
            DoreczenieW90Minut = przesylka.doreczenie != null ? przesylka.doreczenie.w90Minut : false;
            CzyDoreczenieW90MinutWlaczone = true;
            DoreczenieWGodz20Do7 = przesylka.doreczenie != null ? przesylka.doreczenie.wGodzinachOd20Do7 : false;
            CzyDoreczenieWGodz20Do7Wlaczone = true;
            DoreczenieWNiedzieleLubSwieto = przesylka.doreczenie != null ? przesylka.doreczenie.wNiedzieleLubSwieto : false;
            CzyDoreczenieWNiedzieleLubSwietoWlaczone = true;
            DoreczenieWSobote = przesylka.doreczenie != null ? przesylka.doreczenie.wSobote : false;
            CzyDoreczenieWSoboteWlaczone = true;
            Masa = przesylka.masa;
            CzyMasaWlaczona = true;
            Ostroznie = przesylka.ostroznie;
            CzyOstroznieWlaczone = true;
            // POBRANIE
            CzyPobranieWlaczone = true;
            // A missing pobranie reads as amount 0. UtworzPrzesylkeKurierska treats that same
            // amount as no cash on delivery, so loading and saving such a service gives pobranie =
            // null again.
            KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0;
            SposobZwrotuPobrania = przesylka.pobranie?.sposobPobrania ?? SposobPobraniaType.RACHUNEK_BANKOWY;
            NumerKonta = przesylka.pobranie?.nrb ?? string.Empty;
            SprawdzenieZawartosci = przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false;
            TytulPrzelewu = przesylka.pobranie?.tytulem ?? string.Empty;
            PonadGabaryt = przesylka.ponadgabaryt;
            CzyPonadGabarytWlaczony = true;
            //RODZAJ TERMINU
            RodzajeTerminow = new ObservableCollection<TerminKurierskaType> {
                TerminKurierskaType.KRAJOWY,
                TerminKurierskaType.przesylkaDoreczonaBezZwlokiNadejsciuDoOddzialuDocelowego
            };
            // The list of selectable terms is rebuilt with its two courier values on every load,
            // before Termin is assigned from the service.
            Termin = przesylka.termin;
            CzyTerminWlaczony = true;
            // UBEZPIECZENIE
            CzyUbezpieczenieWlaczone = true;
            // A zero amount matches the builder, which creates ubezpieczenie only when
            // KwotaUbezpieczenia is above zero.
            KwotaUbezpieczenia = przesylka.ubezpieczenie?.kwota ?? Decimal.Zero;
            RodzajUbezpieczenia = przesylka.ubezpieczenie?.rodzaj ?? RodzajUbezpieczeniaType.STANDARD;
            Wartosc = przesylka.wartosc;
            CzyWartoscWlaczona = true;
            Opis = przesylka.opis;
            CzyOpisWlaczony = true;
            Zawartosc = przesylka.zawartosc;
            CzyZawartoscWlaczony = true;
            CzyAdresOdbiorcyWlaczony = true;
            Adres = przesylka.adres;
            CzyOdbiorWPunkcieWlaczny = true;

            //SPRAWDZENIE CZY PRZESYLKA _ TO SUB USLUGA
            CzyPodpaczkiWlaczone = true;

            // Podpaczki is replaced by a new empty collection on each load. It stays empty when
            // Items is null or empty, or when Items holds a pickup office.
            Podpaczki = new ObservableCollection<PodpaczkaPoczty>();
            // The exact runtime type of the first element decides how the whole Items array is
            // read: as a pickup office or as sub-services. Because the test uses GetType(), a
            // derived type matches neither branch and nothing is loaded from Items.
            if (przesylka.Items != null && przesylka.Items.Any())
            {
                if (przesylka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType)) // ODBIOR W PLACOWCE
                {
                    OdbiorWPunkcie = true;
                    UrzadWydaniaEPrzesylkiType placowka = (UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                    // The office id from the service is looked up again in _placowkiPoczty. When
                    // the lookup returns a list, its count is shown and its first entry becomes
                    // the selected pickup point.
                    List<PlacowkaOdbioruPrzesylkiPoczty> placowki = _placowkiPoczty.WyszukajPlacowkePoczty(placowka.id);
                    if (placowki != null)
                    {
                        ZnalezionychPunktowOdbioru = placowki.Count;
                        ZnalezionePunktyOdbioru = new ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty>();
                        ZnalezionePunktyOdbioru.AddRange(placowki);
                        WybranyPunktOdbioru = ZnalezionePunktyOdbioru[0];
                    }
                    else
                    {
                        // When the lookup returns null, OdbiorWPunkcie stays true but no point is
                        // selected. UtworzPrzesylkeKurierska throws later if the user saves
                        // without choosing a point.
                        DevExpress.Xpf.Core.DXMessageBox.Show(
                            String.Format("Nie znaleziono punktu odbioru z listu o ID: {0}", placowka.id) + Environment.NewLine +
                            "Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.", "Wyszukiwanie punktu odbioru", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }
                else if (przesylka.Items[0].GetType() == typeof(SubUslugaKurierskaType)) // TO SUBUSLUIGA (PODPACZKI)
                {
                    // Each element is cast to SubUslugaKurierskaType, converted by
                    // PodpaczkaPocztyKonwerter and appended in the order it has in Items.
                    foreach (SubUslugaKurierskaType subUslugi in przesylka.Items)
                    {
                        PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubUslugaKurierskaType(subUslugi);
                        Podpaczki.Add(podpaczka);
                    }

                }
            }
        }

        /// <summary>
        /// Builds a new courier service from the form. Doreczenie is always created, pobranie only
        /// when KwotaPobrania &gt; 0, and ubezpieczenie only when KwotaUbezpieczenia &gt; 0. Items
        /// then gets either one pickup-office entry or one sub-service per Podpaczki row. The
        /// checks on pickup points and sub-parcels throw KomunikatException, and they run after the
        /// main fields are filled, so a failing call returns nothing.
        /// </summary>
        private UslugaKurierskaType UtworzPrzesylkeKurierska()
        {
            UslugaKurierskaType przesylkaKurier = new UslugaKurierskaType();
            // Metoda is the same for every courier service, whatever options are set.
            przesylkaKurier.Metoda = MetodaEksportuEnum.PocztaValrovia;
            //Adres
            przesylkaKurier.adres = Adres;
            // DORECZENIE
            przesylkaKurier.doreczenie = new DoreczenieUslugaKurierskaType();
            przesylkaKurier.doreczenie.doRakWlasnych = DoreczenieDoRakWlasnych;
            przesylkaKurier.doreczenie.po17 = DoreczeniePo17;
            przesylkaKurier.doreczenie.w90Minut = DoreczenieW90Minut;
            przesylkaKurier.doreczenie.wGodzinachOd20Do7 = DoreczenieWGodz20Do7;
            przesylkaKurier.doreczenie.wNiedzieleLubSwieto = DoreczenieWNiedzieleLubSwieto;
            przesylkaKurier.doreczenie.wSobote = DoreczenieWSobote;
            // MASA
            przesylkaKurier.masa = Masa;
            // The mass is marked as specified only when it is positive, so a mass of 0 is flagged
            // as absent.
            przesylkaKurier.masaSpecified = Masa > 0;
            // OSTROZNIE
            przesylkaKurier.ostroznie = Ostroznie;
            // POBRANIE
            if (KwotaPobrania > 0)
            {
                przesylkaKurier.pobranie = new PobranieType();
                przesylkaKurier.pobranie.kwotaPobrania = KwotaPobrania;
                przesylkaKurier.pobranie.sposobPobrania = SposobZwrotuPobrania;
                przesylkaKurier.pobranie.nrb = NumerKonta;
                przesylkaKurier.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = SprawdzenieZawartosci;
                przesylkaKurier.pobranie.tytulem = TytulPrzelewu;
            }
            else
            {
                // Setting pobranie to null explicitly means that a zero or negative amount sends
                // no cash-on-delivery block at all.
                przesylkaKurier.pobranie = null;
            }
            // PONADGABARYT
            przesylkaKurier.ponadgabaryt = PonadGabaryt;
            // TERMIN
            przesylkaKurier.termin = Termin;
            // UBEZPIECZENIE
            if (KwotaUbezpieczenia > Decimal.Zero)
            {
                przesylkaKurier.ubezpieczenie = new UbezpieczenieType();
                przesylkaKurier.ubezpieczenie.kwota = KwotaUbezpieczenia;
                przesylkaKurier.ubezpieczenie.rodzaj = RodzajUbezpieczenia;
            }
            // WARTOSC
            przesylkaKurier.wartosc = Wartosc;
            // OPIS i ZAWARTOSC
            przesylkaKurier.opis = Opis;
            przesylkaKurier.zawartosc = Zawartosc;

            // tutaj : sprawdzaj czy to odbior w palcowce czy podpaczki
            // jezeli podpaczki 
            if (OdbiorWPunkcie == true && Podpaczki.Any())
            {
                //nie mozna laczyc podpaczek z odbiorem w placowce
                throw new KomunikatException("Nie można łączyć pdopaczek z usługą odbioru w punkcie");
            }

            if (this.OdbiorWPunkcie)
            {
                if (this.WybranyPunktOdbioru != null)
                {
                    if (this.WybranyPunktOdbioru.Placowka?.id <= 0)
                    {
                        throw new KomunikatException(
                            "Nie znaleziono identyfikatora placówki. Pobierz jeszcze raz placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI) i spróbuj ponownie.");
                    }
                    // The selected office is wrapped as the only element of Items. This is the
                    // shape that WyswietlPrzesylkeKurierska recognises on reload through the type
                    // of Items[0].
                    przesylkaKurier.Items = new object[] { new UrzadWydaniaEPrzesylkiType(this.WybranyPunktOdbioru.Placowka) };
                }
                else
                {
                    throw new KomunikatException("Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }
            }
            else
            {
                // podpaczki
                if (Podpaczki != null && Podpaczki.Any())
                {

                    // The list holds object because Items is an object array shared by pickup
                    // offices and sub-services.
                    List<object> subUslugiKurierskie = new List<object>();

                    foreach (PodpaczkaPoczty subPaczka in Podpaczki)
                    {
                        // Every save gives each sub-service a new identifier: a GUID uppercased
                        // with its dashes removed, which leaves 32 hex characters. For example,
                        // 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes
                        // 3F2504E04F8911D39A0C0305E82C3301. Saving the same form twice therefore
                        // produces different identifiers.
                        SubUslugaKurierskaType nowaSubUsluga = new SubUslugaKurierskaType();
                        //GUID
                        nowaSubUsluga.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                        //OSTROZNIE
                        nowaSubUsluga.ostroznie = subPaczka.Ostroznie;
                        //PONADGABARYT
                        nowaSubUsluga.ponadgabaryt = subPaczka.Ponadgabaryt;
                        // UBEZPIECZENIE
                        if (subPaczka.Ubezpieczenie > Decimal.Zero)
                        {
                            nowaSubUsluga.ubezpieczenie = new UbezpieczenieType();
                            nowaSubUsluga.ubezpieczenie.kwota = subPaczka.Ubezpieczenie;
                            // Sub-parcel insurance is always STANDARD, independent of the
                            // RodzajUbezpieczenia chosen for the main service.
                            nowaSubUsluga.ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
                        }
                        // WARTOSC
                        nowaSubUsluga.wartosc = (int)(subPaczka.Wartosc * 100);
                        // The value is multiplied by 100 and the mass converted from kilograms to
                        // grams, and both are truncated by the int cast. For example, a value of
                        // 12.345 becomes 1234 and a mass of 1.2345 kg becomes 1234 g. A mass under
                        // 1 g becomes 0, which then leaves masaSpecified false.
                        nowaSubUsluga.masa = (int)(subPaczka.Masa * 1000); //przemiana kg na gram 
                        nowaSubUsluga.masaSpecified = nowaSubUsluga.masa > 0;
                        // OPIS 
                        nowaSubUsluga.opis = subPaczka.Opis;
                        //DODAJ Subpaczki
                        subUslugiKurierskie.Add(nowaSubUsluga);
                    }
                    // When Podpaczki is null or empty, Items is not assigned in this branch.
                    przesylkaKurier.Items = subUslugiKurierskie.ToArray();
                }

            }
            return przesylkaKurier;
        }
        #endregion

        #region METODY POCZTA POLSKA PACZKA MINI

        /// <summary>
        /// Loads a mini parcel into the form and turns on only the fields this shipment kind uses.
        /// </summary>
        private void WyswietlPrzesylkePaczkaMini(PaczkaMiniType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.Adres;

            CzyWartoscWlaczona = true;
            // The declared value is scaled by 100 before the cast, so the grosze are kept. For
            // example, 150.75 becomes 15075.
            Wartosc = (int)(paczka.DeklarowanaWartosc * 100);

            CzyNumerNadawczyWlaczony = true;
            NumerNadawczy = paczka.NumerNadawczy;
            NumerNadawczyFocus = true;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyOplaconeUbezpieczenieWlaczone = true;
            OplaconeUbezpieczenie = paczka.OplaconeUbezpieczenie;

            CzyUbezpieczenieBoolWlaczone = true;
            UbezpieczenieBool = paczka.Ubezpieczenie;

            CzyRodzajZawartosciWlaczony = true;
            // The content choices are the member names of PaczkaMiniZawartosc as strings, rebuilt
            // on every load.
            RodzajeZawartosci = new ObservableCollection<string>(Enum.GetNames(typeof(PaczkaMiniZawartosc)));
            RodzajZawartosci = paczka.RodzajZawartosci;

            CzyKategoriaWlaczona = true;
            Kategoria = paczka.Kategoria;
        }

        /// <summary>
        /// Builds a mini parcel and then validates it. A category other than PRIORYTETOWA or
        /// EKONOMICZNA throws NotImplementedException before any other field is copied. Every
        /// failed rule adds one line to a single message, so the user sees all problems in
        /// Komunikaty at once before the single KomunikatException is thrown.
        /// </summary>
        private PaczkaMiniType UtworzPrzesylkePaczkaMini()
        {
            PaczkaMiniType przesylkaPaczkaMini = new PaczkaMiniType();

            przesylkaPaczkaMini.Kategoria = Kategoria;
            if (przesylkaPaczkaMini.Kategoria == KategoriaType.PRIORYTETOWA)
            {
                przesylkaPaczkaMini.Metoda = MetodaEksportuEnum.PocztaPaczkaMiniPrio;
            }
            else if (przesylkaPaczkaMini.Kategoria == KategoriaType.EKONOMICZNA)
            {
                przesylkaPaczkaMini.Metoda = MetodaEksportuEnum.PocztaPaczkaMini;
            }
            else
            {
                throw new NotImplementedException(
                    String.Format("Brak obsługi tworzenia paczki MINI dla kategorii: {0}", przesylkaPaczkaMini.Kategoria));
            }

            przesylkaPaczkaMini.Adres = Adres;
            przesylkaPaczkaMini.NumerNadawczy = NumerNadawczy;
            // This reverses the scaling done on load. Casting to decimal before dividing keeps the
            // fraction, so 15075 becomes 150.75.
            przesylkaPaczkaMini.DeklarowanaWartosc = (decimal)Wartosc / 100;
            przesylkaPaczkaMini.OplaconeUbezpieczenie = OplaconeUbezpieczenie;
            przesylkaPaczkaMini.RodzajZawartosci = RodzajZawartosci;
            przesylkaPaczkaMini.Ubezpieczenie = UbezpieczenieBool;
            przesylkaPaczkaMini.opis = Opis;

            #region SPRAWDZENIE POPRAWNOSCI
            // Each rule appends one line that starts with a short code, and the error is raised
            // only after every rule has been checked.
            StringBuilder _komunikat = new StringBuilder();
            if (String.IsNullOrWhiteSpace(przesylkaPaczkaMini.NumerNadawczy))
            {
                _komunikat.AppendLine("NR_NAD - Należy wprowadzić numer nadawczy.");
            }
            if (!String.IsNullOrWhiteSpace(przesylkaPaczkaMini.NumerNadawczy) && NumerNadawczy.Length != 20)
            {
                _komunikat.AppendLine("NR_NAD20 - Numer nadawczy musi mieć 20 znaków.");
            }
            // Wartosc is in hundredths here, so 10000 means 100.00 and a value of 10001 (100.01)
            // fails.
            if (UbezpieczenieBool && Wartosc > 10000)
            {
                _komunikat.AppendLine("WAR - Dla przesyłek o wartości >= 100 zł nie można stosować ubezpieczenia.");
            }
            if (Wartosc < 100.01 && Wartosc > 500)
            {
                _komunikat.AppendLine("PP_WAR1 - Wartość przesyłki musi być w zakresie 100,00 - 500 zł.");
            }
            if (OplaconeUbezpieczenie && Wartosc > 10000)
            {
                _komunikat.AppendLine("WAR - Dla Wartości większej niż 100zł zaznaczenie opłacownego ubezpieczenia jest nie dopuszczalne.");
            }
            if (!String.IsNullOrEmpty(Opis) && Opis.Length > 40)
            {
                _komunikat.AppendLine("OPIS40 - Opis nie może być dłuższy niż 40 znaków.");
            }
            // An empty Nazwa is reported with the same line as one that is too long, and the same
            // pattern is used for Miejscowosc and Kraj.
            if (String.IsNullOrEmpty(Adres.Nazwa) || (!String.IsNullOrEmpty(Adres.Nazwa) && Adres.Nazwa.Length > 30))
            {
                _komunikat.AppendLine("NAZWA30 - Nazwa nie może mieć wiecej niż 30 znaków");
            }
            if (!String.IsNullOrEmpty(Adres.Nazwa2) && Adres.Nazwa2.Length > 30)
            {
                _komunikat.AppendLine("NAZWA30 - Nazwa2 nie może mieć wiecej niż 30 znaków");
            }
            if (!String.IsNullOrEmpty(Adres.Ulica) && Adres.Ulica.Length > 35)
            {
                _komunikat.AppendLine("ULICA35 - Nazwa ulicy nie może być dłuższa niż 35 znaków");
            }
            if (!String.IsNullOrEmpty(Adres.NumerDomu) && Adres.NumerDomu.Length > 11)
            {
                _komunikat.AppendLine("DOM11 - Numer domu nie może być dłuższy niż 11 znaków");
            }
            if (!String.IsNullOrEmpty(Adres.NumerLokalu) && Adres.NumerLokalu.Length > 11)
            {
                _komunikat.AppendLine("LOKAL11 - Numer lokalu nie może być dłuższy niż 11 znaków");
            }
            if (String.IsNullOrEmpty(Adres.Miejscowosc) || (!String.IsNullOrEmpty(Adres.Miejscowosc) && Adres.Miejscowosc.Length > 30))
            {
                _komunikat.AppendLine("MIEJSC30 - Nazwa miejscowości musi mieć mniej niż 30 znaków");
            }
            if (String.IsNullOrEmpty(Adres.Kraj) || (!String.IsNullOrEmpty(Adres.Kraj) && Adres.Kraj.Length > 40))
            {
                _komunikat.AppendLine("KRAJ40 - Nazwa kraju nie może być dłuższa niż 40 znaków");
            }
            // The postal code is compared without dashes. For example, 00-950 counts as 5
            // characters and passes. A null kraj (already reported above) or a null kodPocztowy
            // adds no message here.
            if (Adres.Kraj?.ToUpper() == "POLSKA" && Adres.KodPocztowy?.Replace("-", "").Length > 5)
            {
                _komunikat.AppendLine("KOD5 - Dla kraju POLSKA wymagane jest kod pocztowy w formacie XX-YYY lub XXYYY");
            }
            else if (Adres.Kraj?.ToUpper() != "POLSKA" && Adres.KodPocztowy?.Length > 10)
            {
                _komunikat.AppendLine("KOD10 - dla przesyłek zagranicznych kod pocztowy nie może być dłuższy niż 10 znaków");
            }
            if (!String.IsNullOrEmpty(Opis) && Opis.Length > 40)
            {
                _komunikat.AppendLine("OPIS40 - opie nie może być dłuższy niż 40 znaków");
            }
            // At least one contact, a mobile number or an e-mail address, must be non-blank.
            if (String.IsNullOrWhiteSpace(Adres.Mobile) && String.IsNullOrWhiteSpace(Adres.Email))
            {
                _komunikat.AppendLine("E/T - Wymagane jest podanie numeru telefonu komórkowego lub adresu e-mail obiorcy");
            }
            // Without insurance, the value must be at least 10000 hundredths (100.00), so 9999
            // fails.
            if (UbezpieczenieBool == false && Wartosc < 10000)
            {
                _komunikat.AppendLine("USUGI - wymagane jest podanie wartości (min. 100 zł) lub zaznaczenie ubezpieczenia");
            }
            // Komunikaty is assigned only when a rule failed, and this method does not clear it on
            // success.
            if (_komunikat.Length > 0)
            {
                this.Komunikaty = _komunikat.ToString();
                throw new KomunikatException("Przed zapisaniem popraw błedy na formularzu.");
            }
            #endregion

            return przesylkaPaczkaMini;
        }

        #endregion

        #region METODY POCZTA POLSKA PACZKA POCZTOWA

        /// <summary>
        /// Builds a postal parcel with its Metoda chosen from the category. Masa and Wartosc are
        /// copied without scaling, and no validation runs after the category check.
        /// </summary>
        private PaczkaPocztowaType UtworzPaczkePocztowa()
        {
            PaczkaPocztowaType przesylkaPoczta = new PaczkaPocztowaType();

            przesylkaPoczta.kategoria = Kategoria;
            if (przesylkaPoczta.kategoria == KategoriaType.PRIORYTETOWA)
            {
                przesylkaPoczta.Metoda = MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa;
            }
            else if (przesylkaPoczta.kategoria == KategoriaType.EKONOMICZNA)
            {
                przesylkaPoczta.Metoda = MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna;
            }
            else
            {
                throw new NotImplementedException(
                    String.Format("Brak obsługi tworzenia paczki pocztowej dla kategorii: {0}", przesylkaPoczta.kategoria));
            }

            //Adres
            przesylkaPoczta.adres = Adres;
            przesylkaPoczta.dlaOciemnialych = DlaOciemnialych;
            przesylkaPoczta.egzemplarzBiblioteczny = EgzemplarzBiblioteczny;
            przesylkaPoczta.posteRestante = PosteRestante;
            przesylkaPoczta.gabaryt = Gabaryt;
            przesylkaPoczta.masa = Masa;
            przesylkaPoczta.masaSpecified = Masa > 0;
            przesylkaPoczta.wartosc = Wartosc;
            przesylkaPoczta.opis = Opis;

            return przesylkaPoczta;
        }

        /// <summary>
        /// Loads a postal parcel into the form. It mirrors UtworzPaczkePocztowa field for field, so
        /// loading and saving gives the same values, with Metoda derived again from the category.
        /// </summary>
        private void WyswietlPaczkePocztowa(PaczkaPocztowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyDlaOciemnialychWlaczone = true;
            DlaOciemnialych = paczka.dlaOciemnialych;

            CzyEgzemplarzBibliotecznyWlaczony = true;
            EgzemplarzBiblioteczny = paczka.egzemplarzBiblioteczny;

            CzyPosteRestanteWlaczone = true;
            PosteRestante = paczka.posteRestante;

            CzyGabarytWlaczony = true;
            Gabaryt = paczka.gabaryt;

            CzyKategoriaWlaczona = true;
            Kategoria = paczka.kategoria;

            CzyMasaWlaczona = true;
            Masa = paczka.masa;

            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;
        }

        #endregion

        #region METODY POCZTA POLSKA PALETA

        /// <summary>
        /// Loads a pallet shipment into the form, including cash on delivery, pallet dimensions,
        /// dates, accompanying documents and sub-pallets.
        /// </summary>
        private void WyswietlPrzesylkePaletowa(PrzesylkaPaletowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyKontaktPowiadomieniaODoreczeniuWlaczony = true;
            KontaktPowiadomieniaODoreczeniu = paczka.powiadomienieNadawcy;

            // The notification choices are every value of ESposobPowiadomieniaType, in declaration
            // order.
            DostepneRodzajePowiadomieniaOdbiorcy = Enum.GetValues(typeof(ESposobPowiadomieniaType)).Cast<ESposobPowiadomieniaType>().ToList().ToObservableCollection();

            CzyPowiadomienieOdbiorcyWlaczone = true;
            RodzajPowiadomieniaOdbiorcy = paczka.powiadomienieOdbiorcy;
            // The switch is on when the enum's numeric value is non-zero, so the member with value
            // 0 reads as no recipient notification.
            PowiadomienieOdbiorcy = (uint)paczka.powiadomienieOdbiorcy != 0;

            CzyMasaWlaczona = true;
            Masa = paczka.masa;

            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;

            // POBRANIE
            CzyPobranieWlaczone = true;
            KwotaPobrania = paczka.pobranie?.kwotaPobrania ?? 0;
            SposobZwrotuPobrania = paczka.pobranie?.sposobPobrania ?? SposobPobraniaType.RACHUNEK_BANKOWY;
            NumerKonta = paczka.pobranie?.nrb ?? string.Empty;
            SprawdzenieZawartosci = paczka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false;
            TytulPrzelewu = paczka.pobranie?.tytulem ?? string.Empty;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyZawartoscWlaczony = true;
            Zawartosc = paczka.zawartosc;

            CzyRodzajPaletyWlaczony = true;
            // A missing paleta gives an EUR pallet and zero length, width and height.
            RodzajPalety = paczka.paleta?.rodzajPalety ?? RodzajPaletyType.EUR;

            CzyDlugoscWlaczona = true;
            // Length and height are stored as strings and parsed with Convert.ToInt32. A blank
            // value gives 0, and text that is not a whole number makes Convert.ToInt32 throw
            // FormatException.
            Dlugosc = !String.IsNullOrWhiteSpace(paczka.paleta?.dlugosc) ? Convert.ToInt32(paczka.paleta?.dlugosc) : 0;

            CzySzerokoscWlaczona = true;
            Szerokosc = paczka.paleta?.szerokosc ?? 0;

            CzyWysokoscWlaczona = true;
            Wysokosc = !String.IsNullOrWhiteSpace(paczka.paleta?.wysokosc) ? Convert.ToInt32(paczka.paleta?.wysokosc) : 0;

            CzyDataDostawyWlaczona = true;
            DataDostawy = paczka.dataDostawy;
            // Each date is copied together with its Specified flag, which drives the matching
            // Aktywna switch. An unset date therefore keeps its value but shows as inactive.
            DataDostawyAktywna = paczka.dataDostawySpecified;

            CzyDataZaladunkuWlaczona = true;
            DataZaladunku = paczka.dataZaladunku;
            DataZaladunkuAktywna = paczka.dataZaladunkuSpecified;

            CzyLiczbaZwracanychPaletWlaczona = true;
            LiczbaZwracanychPalet = paczka.iloscZwracanychPaletEUR;

            CzyZalaczoneDokumentyWlaczone = true;
            ZalaczonaFv = paczka.zalaczonaFV;
            ZalaczonaWz = paczka.zalaczonyWZ;
            ZalaczonyInnyDokument = paczka.zalaczoneInne;

            CzyZwracaneDokumentyWlaczone = true;
            ZwracanyFv = paczka.zwracanaFV;
            ZwracanyWz = paczka.zwracanyWZ;
            ZwracanyInnyDokument = paczka.zwracaneInne;

            CzySubPaletyWlaczone = true;

            // Podpaczki is reused for sub-pallets and reset on each load. Each sub-pallet is
            // converted by PodpaczkaPocztyKonwerter in its original order.
            Podpaczki = new ObservableCollection<PodpaczkaPoczty>();
            if (paczka.subPaleta != null && paczka.subPaleta.Any())
            {
                foreach (SubPrzesylkaPaletowaType subPrzesylka in paczka.subPaleta)
                {
                    PodpaczkaPoczty podpaczka = PodpaczkaPocztyKonwerter.SubPrzesylkaPaletowaType(subPrzesylka);
                    Podpaczki.Add(podpaczka);
                }
            }
        }

        #endregion
    }
}
