/*
 * Moves data both ways between Poczta Polska shipment objects and the form's bound properties for
 * three shipment kinds: an Allegro business parcel, an Allegro courier service and Global Express.
 * For each kind, a Wyswietl method copies a loaded shipment into the properties and switches on
 * the matching Czy...Wlaczone flags, and an Utworz method builds a new shipment object from those
 * same properties. In both Allegro kinds the Items array holds either one pickup-point object or a
 * list of sub-parcels, and Utworz throws KomunikatException if the form asks for both. The
 * Wyswietl methods for both Allegro kinds replace Podpaczki with a new collection, which the
 * Utworz methods then read.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DorvaTor.Model;
using DorvaTor.Model.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Utils;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using DevExpress.Xpf.CodeView;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ENUMS = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using PrzesylkaBiznesowaType = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType;
using PrzesylkaRejestrowanaType = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaRejestrowanaType;
using SubPrzesylkaBiznesowaType = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType;
using SubUslugaKurierskaType = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.SubUslugaKurierskaType;
using UslugaKurierskaType = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.UslugaKurierskaType;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        #region Allegro - VALROVIA - KURIER48

        /// <summary>
        /// Fills the form from a business parcel; when pobranie or ubezpieczenie is null, the
        /// matching fields fall back to 0, empty strings, false, RACHUNEK_BANKOWY or STANDARD
        /// rather than keeping values from the previous shipment.
        /// </summary>
        private void WyswietlAllegroValroviaKurier48(PrzesylkaBiznesowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyPobranieWlaczone = true;
            KwotaPobrania = paczka.pobranie != null ? paczka.pobranie.kwotaPobrania : 0;
            SposobZwrotuPobrania = paczka.pobranie?.sposobPobrania ?? ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
            NumerKonta = paczka.pobranie != null ? paczka.pobranie.nrb : string.Empty;
            TytulPrzelewu = paczka.pobranie != null ? paczka.pobranie.tytulem : string.Empty;
            SprawdzenieZawartosci = paczka.pobranie != null ? paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce : false;

            CzyGabarytBiznesowyWlaczony = true;
            GabarytBiznesowy = paczka.gabaryt;

            CzyMasaWlaczona = true;
            Masa = paczka.masa;

            CzyOstroznieWlaczone = true;
            Ostroznie = paczka.ostroznie;

            CzyUbezpieczenieWlaczone = true;
            KwotaUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.kwota : 0M;
            RodzajUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.rodzaj : ENUMS.RodzajUbezpieczeniaType.STANDARD;

            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyNiestandardWlaczony = true;
            Niestandard = paczka.Niestandard;

            CzyPowiazanieZAllegroWlaczone = true;
            PowiazanieAllegro = paczka.relatedToAllegro;
            DostepneKanalyAllegro = GetDostepneKanalyAllegro();

            CzyOdbiorWPunkcieWlaczny = true;

            CzyPodpaczkiWlaczone = true;
            Podpaczki = new ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PodpaczkaPoczty>();
            // Only the first element's type picks the branch, and the comparison is by exact
            // runtime type, so a subclass of either known type falls through to the exception
            // below. A null Items skips the whole block and leaves Podpaczki empty.
            if (paczka.Items?[0] != null)
            {
                if (paczka.Items?[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType))
                {
                    OdbiorWPunkcie = true;
                    var urzadWydaniaEPrzesylkiType = (Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType)paczka.Items[0];
                    // The lookup uses the id stored in the shipment; when it returns a list, its
                    // size is shown and its first entry becomes the selected pickup point.
                    var znalezionePunktyOdbioru = this._placowkiPoczty.WyszukajPlacowkePoczty(urzadWydaniaEPrzesylkiType.id);
                    if (znalezionePunktyOdbioru != null)
                    {
                        ZnalezionychPunktowOdbioru = znalezionePunktyOdbioru.Count;
                        ZnalezionePunktyOdbioru = new ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaOdbioruPrzesylkiPoczty>();
                        ZnalezionePunktyOdbioru.AddRange(znalezionePunktyOdbioru);
                        WybranyPunktOdbioru = ZnalezionePunktyOdbioru[0];
                    }
                    else
                    {
                        // On a failed lookup OdbiorWPunkcie stays true but WybranyPunktOdbioru is
                        // not assigned here, so the user must pick a point before
                        // UtworzAllegroValroviaKurier48 will succeed.
                        DXMessageBox.Show($"Nie znaleziono punktu odbioru z listu o ID: {urzadWydaniaEPrzesylkiType.id}" + Environment.NewLine +
                            "Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.", "Wyszukiwanie punktu odbioru", MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                    }
                }
                else if (paczka.Items?[0].GetType() == typeof(SubPrzesylkaBiznesowaType))
                {
                    // Every element is cast, not just the first, so a later element of another
                    // type raises InvalidCastException partway through, after earlier sub-parcels
                    // were already added.
                    foreach (var podpaczkaType in paczka.Items)
                    {
                        var subPrzesylkaBiznesowaType = (SubPrzesylkaBiznesowaType)podpaczkaType;
                        var podpaczkaPoczty = Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY.PodpaczkaPocztyKonwerter.SubPrzesylkaBiznesowaType(subPrzesylkaBiznesowaType);
                        Podpaczki.Add(podpaczkaPoczty);
                    }
                }
                else
                {
                    // Any other first-element type stops the display with
                    // InvalidOperationException, unlike the Kurier24 display, which ignores
                    // unknown types.
                    throw new InvalidOperationException($"Nie ma obslugi typu {paczka.Items?[0].GetType()} w" + "elemencie paczka.Items");
                }
            }
        }

        /// <summary>
        /// Builds a new collection on each call, with the three channels in this fixed order, so
        /// each display rebinds a fresh list.
        /// </summary>
        private ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType> GetDostepneKanalyAllegro()
        {
            return new ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType>
            {
                Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType.Nieznany,
                Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType.ALLEGROLOKALNIE,
                Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType.ALLEGROMAJKELETEMPOST
            };
        }

        /// <summary>
        /// Each call generates a new guid, so building twice from the same form yields two
        /// shipments with different identifiers.
        /// </summary>
        private PrzesylkaBiznesowaType UtworzAllegroValroviaKurier48()
        {
            var wynik = new PrzesylkaBiznesowaType
            {
                Metoda = MetodaEksportuEnum.AllegroValroviaKurier48,
                guid = Guid.NewGuid().ToString(),
                adres = Adres
            };

            // Cash on delivery is sent only for a positive amount; with 0 the account number,
            // title and check-contents flag are dropped even if the user filled them in.
            if (KwotaPobrania > 0)
            {
                wynik.pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType
                {
                    kwotaPobrania = KwotaPobrania,
                    nrb = NumerKonta,
                    sposobPobrania = SposobZwrotuPobrania,
                    sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = SprawdzenieZawartosci,
                    tytulem = TytulPrzelewu
                };
            }
            else
            {
                wynik.pobranie = null;
            }

            wynik.gabaryt = GabarytBiznesowy;
            wynik.masa = Masa;
            // The Specified flag follows the XmlSerializer convention of omitting the element when
            // false, so a mass of 0 leaves masa out of the output instead of sending zero.
            wynik.masaSpecified = Masa > 0;
            wynik.ostroznie = Ostroznie;

            // There is no else branch, so with a zero amount ubezpieczenie keeps whatever the new
            // object was constructed with, and RodzajUbezpieczenia is ignored.
            if (KwotaUbezpieczenia > 0)
            {
                wynik.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType
                {
                    kwota = KwotaUbezpieczenia,
                    rodzaj = RodzajUbezpieczenia
                };
            }

            wynik.wartosc = Wartosc;

            wynik.opis = Opis;

            wynik.Niestandard = Niestandard;
            wynik.relatedToAllegro = PowiazanieAllegro;
            // This check runs before either branch writes Items; without it the sub-parcel branch
            // below would silently overwrite the pickup-point entry.
            if (OdbiorWPunkcie && Podpaczki.Any())
            {
                throw new KomunikatException($"Nie można łączyć pdopaczek z usługą odbioru w punkcie");
            }
            if (OdbiorWPunkcie)
            {
                if (WybranyPunktOdbioru != null)
                {
                    // The lifted comparison is false when Placowka is null, so only a present id
                    // of 0 or less throws; a null Placowka passes through to the constructor
                    // below.
                    if (WybranyPunktOdbioru.Placowka?.id <= 0)
                    {
                        throw new KomunikatException($"Nie znaleziono identyfikatora placówki. Pobierz jeszcze raz placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI) i spróbuj ponownie.");
                    }

                    // Items then holds exactly one element, the pickup point, which is the shape
                    // the display method recognises on reload.
                    wynik.Items = new object[] { new Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType(WybranyPunktOdbioru.Placowka) };
                }
                else
                {
                    throw new KomunikatException($"Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }
            }
            if (Podpaczki.Any())
            {
                var subPrzetylkiBiznesowe = new List<object>();
                foreach (var podpaczka in Podpaczki)
                {
                    var subPrzesylkaBiznesowaType = new SubPrzesylkaBiznesowaType();
                    // Sub-parcel guids are 32 upper-case hex digits with no hyphens, unlike the
                    // parent's guid, which keeps the default lower-case hyphenated form.
                    subPrzesylkaBiznesowaType.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    subPrzesylkaBiznesowaType.ostroznie = podpaczka.Ostroznie;
                    // Sub-parcel insurance always uses the STANDARD type; only the amount comes
                    // from the row, and a zero amount leaves ubezpieczenie unset.
                    if (podpaczka.Ubezpieczenie > 0)
                    {
                        subPrzesylkaBiznesowaType.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType
                        {
                            kwota = podpaczka.Ubezpieczenie,
                            rodzaj = ENUMS.RodzajUbezpieczeniaType.STANDARD
                        };
                    }
                    // The int cast truncates toward zero: a value of 12.345 becomes 1234.5 and
                    // then 1234, so fractions beyond hundredths are lost.
                    subPrzesylkaBiznesowaType.wartosc = (int)(podpaczka.Wartosc * 100);
                    // Mass is scaled to thousandths and truncated, so 1.2345 becomes 1234; a mass
                    // under 0.001, such as 0.0004, becomes 0 and clears masaSpecified on the next
                    // line.
                    subPrzesylkaBiznesowaType.masa = (int)(podpaczka.Masa * 1000);
                    subPrzesylkaBiznesowaType.masaSpecified = subPrzesylkaBiznesowaType.masa > 0;
                    subPrzesylkaBiznesowaType.opis = podpaczka.Opis;

                    subPrzesylkaBiznesowaType.Niestandard = podpaczka.Niestandard;
                    subPrzetylkiBiznesowe.Add(subPrzesylkaBiznesowaType);
                }
                wynik.Items = subPrzetylkiBiznesowe.ToArray();
            }


            return wynik;
        }

        #endregion Allegro - VALROVIA - KURIER48

        #region Allegro - VALROVIA - KURIER24

        /// <summary>
        /// Fills the form from a courier service; each delivery option falls back to false when
        /// doreczenie is null, and cash-on-delivery and insurance fields use the same defaults as
        /// the Kurier48 display.
        /// </summary>
        private void WyswietlAllegroValroviaKurier24(UslugaKurierskaType przesylka)
        {
            CzyPowiazanieZAllegroWlaczone = true;
            PowiazanieAllegro = przesylka.relatedToAllegro;
            DostepneKanalyAllegro = GetDostepneKanalyAllegro();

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
            CzyPobranieWlaczone = true;

            KwotaPobrania = przesylka.pobranie?.kwotaPobrania ?? 0;
            SposobZwrotuPobrania = przesylka.pobranie?.sposobPobrania ?? ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
            NumerKonta = przesylka.pobranie?.nrb ?? string.Empty;
            SprawdzenieZawartosci = przesylka.pobranie?.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce ?? false;
            TytulPrzelewu = przesylka.pobranie?.tytulem ?? string.Empty;

            PonadGabaryt = przesylka.ponadgabaryt;
            CzyPonadGabarytWlaczony = true;

            // Rebuilt on every display with the two delivery terms offered for this service, in
            // this order.
            RodzajeTerminow = new ObservableCollection<ENUMS.TerminKurierskaType>
            {
                ENUMS.TerminKurierskaType.ekonomiczny,
                ENUMS.TerminKurierskaType.priorytetowy
            };

            Termin = przesylka.termin;
            CzyTerminWlaczony = true;

            CzyUbezpieczenieWlaczone = true;
            KwotaUbezpieczenia = przesylka.ubezpieczenie?.kwota ?? 0M;
            RodzajUbezpieczenia = przesylka.ubezpieczenie?.rodzaj ?? ENUMS.RodzajUbezpieczeniaType.STANDARD;
            Wartosc = przesylka.wartosc;
            CzyWartoscWlaczona = true;

            Opis = przesylka.opis;
            CzyOpisWlaczony = true;

            Zawartosc = przesylka.zawartosc;
            CzyZawartoscWlaczony = true;

            CzyAdresOdbiorcyWlaczony = true;
            Adres = przesylka.adres;

            CzyOdbiorWPunkcieWlaczny = true;

            CzyPodpaczkiWlaczone = true;
            Podpaczki = new ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PodpaczkaPoczty>();
            // Unlike the Kurier48 display, a null or empty Items is skipped here, and a first
            // element of any other type is silently ignored rather than raising an error.
            if (przesylka.Items != null && przesylka.Items.Any())
            {
                // A recognised pickup point is looked up by its id; on a match the first found
                // point is selected, otherwise a warning is shown and WybranyPunktOdbioru is left
                // as it was.
                if (przesylka.Items[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType))
                {
                    OdbiorWPunkcie = true;
                    var urzadWydaniaEPrzesylkiType = (Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType)przesylka.Items[0];
                    var znalezionePunktyOdbioru = this._placowkiPoczty.WyszukajPlacowkePoczty(urzadWydaniaEPrzesylkiType.id);
                    if (znalezionePunktyOdbioru != null)
                    {
                        ZnalezionychPunktowOdbioru = znalezionePunktyOdbioru.Count;
                        ZnalezionePunktyOdbioru = new ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaOdbioruPrzesylkiPoczty>();
                        ZnalezionePunktyOdbioru.AddRange(znalezionePunktyOdbioru);
                        WybranyPunktOdbioru = ZnalezionePunktyOdbioru[0];
                    }
                    else
                    {
                        DXMessageBox.Show($"Nie znaleziono punktu odbioru z listu o ID: {urzadWydaniaEPrzesylkiType.id}" + Environment.NewLine +
                            "Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.", "Wyszukiwanie punktu odbioru", MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                    }
                }
                else if (przesylka.Items[0].GetType() == typeof(SubUslugaKurierskaType))
                {
                    // Each element is cast to SubUslugaKurierskaType, so a mixed array raises
                    // InvalidCastException at the first element of another type.
                    foreach (var subUslugaKurierskaType in przesylka.Items)
                    {
                        var podpaczkaPoczty = Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY.PodpaczkaPocztyKonwerter.SubUslugaKurierskaType((SubUslugaKurierskaType)subUslugaKurierskaType);
                        Podpaczki.Add(podpaczkaPoczty);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a courier service from the form; unlike the Kurier48 builder it sets no guid on
        /// the parent object and writes no Niestandard flag.
        /// </summary>
        private UslugaKurierskaType UtworzAllegroValroviaKurier24()
        {
            // The doreczenie block is always created, even when every option is false, while cash
            // on delivery and insurance are added only for positive amounts.
            var wynik = new UslugaKurierskaType
            {
                Metoda = MetodaEksportuEnum.AllegroValroviaKurier24,
                relatedToAllegro = PowiazanieAllegro,
                adres = Adres,
                doreczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.DoreczenieUslugaKurierskaType
                {
                    doRakWlasnych = DoreczenieDoRakWlasnych,
                    po17 = DoreczeniePo17,
                    w90Minut = DoreczenieW90Minut,
                    wGodzinachOd20Do7 = DoreczenieWGodz20Do7,
                    wNiedzieleLubSwieto = DoreczenieWNiedzieleLubSwieto,
                    wSobote = DoreczenieWSobote
                },
                masa = Masa,
                masaSpecified = Masa > 0,
                ostroznie = Ostroznie
            };

            // A zero amount sends no cash on delivery at all, so the account, title and
            // check-contents fields are discarded.
            if (KwotaPobrania > 0)
            {
                wynik.pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType
                {
                    kwotaPobrania = KwotaPobrania,
                    sposobPobrania = SposobZwrotuPobrania,
                    nrb = NumerKonta,
                    sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = SprawdzenieZawartosci,
                    tytulem = TytulPrzelewu
                };
            }
            else
            {
                wynik.pobranie = null;
            }

            wynik.ponadgabaryt = PonadGabaryt;
            wynik.termin = Termin;

            if (KwotaUbezpieczenia > 0)
            {
                wynik.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType
                {
                    kwota = KwotaUbezpieczenia,
                    rodzaj = RodzajUbezpieczenia
                };
            }

            wynik.wartosc = Wartosc;

            wynik.opis = Opis;

            wynik.zawartosc = Zawartosc;
            // The && stops before Podpaczki is read when OdbiorWPunkcie is false; with it true the
            // two services conflict and KomunikatException is thrown.
            if (OdbiorWPunkcie && Podpaczki.Any())
            {
                throw new KomunikatException($"Nie można łączyć pdopaczek z usługą odbioru w punkcie");
            }
            if (OdbiorWPunkcie)
            {
                if (WybranyPunktOdbioru != null)
                {
                    // As in the Kurier48 builder, a null Placowka makes this comparison false, so
                    // only an id of 0 or less stops the export.
                    if (WybranyPunktOdbioru.Placowka?.id <= 0)
                    {
                        throw new KomunikatException($"Nie znaleziono identyfikatora placówki. Pobierz jeszcze raz placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI) i spróbuj ponownie.");
                    }

                    wynik.Items = new object[] { new Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType(WybranyPunktOdbioru.Placowka) };
                }
                else
                {
                    throw new KomunikatException($"Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }
            }
            // A null or empty Podpaczki leaves Items as set above, either the single pickup point
            // or nothing.
            if (Podpaczki != null && Podpaczki.Any())
            {
                var subPrzetylkiBiznesowe = new List<object>();
                foreach (var podpaczka in Podpaczki)
                {
                    var subUslugaKurierskaType = new SubUslugaKurierskaType();
                    subUslugaKurierskaType.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    subUslugaKurierskaType.ostroznie = podpaczka.Ostroznie;
                    // Courier sub-parcels carry the oversize flag, which the business sub-parcels
                    // lack, and they omit Niestandard, which those sub-parcels include.
                    subUslugaKurierskaType.ponadgabaryt = podpaczka.Ponadgabaryt;
                    if (podpaczka.Ubezpieczenie > 0)
                    {
                        subUslugaKurierskaType.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType
                        {
                            kwota = podpaczka.Ubezpieczenie,
                            rodzaj = ENUMS.RodzajUbezpieczeniaType.STANDARD
                        };
                    }
                    // The same truncating scales apply as for business sub-parcels: value to
                    // hundredths and mass to thousandths, with masaSpecified false when the scaled
                    // mass is 0.
                    subUslugaKurierskaType.wartosc = (int)(podpaczka.Wartosc * 100);
                    subUslugaKurierskaType.masa = (int)(podpaczka.Masa * 1000);
                    subUslugaKurierskaType.masaSpecified = subUslugaKurierskaType.masa > 0;
                    subUslugaKurierskaType.opis = podpaczka.Opis;
                    subPrzetylkiBiznesowe.Add(subUslugaKurierskaType);
                }
                wynik.Items = subPrzetylkiBiznesowe.ToArray();
            }

            return wynik;
        }

        #endregion Allegro - VALROVIA - KURIER24

        #region GLOBAL EXPRESS

        /// <summary>
        /// Fills only address, mass, insurance, description and contents; it enables no
        /// cash-on-delivery, sub-parcel or pickup-point controls, and it does not set
        /// PosteRestante.
        /// </summary>
        private void WyswietlPrzesylkeGlobalExpres(Model.PRZEWOZNIK.POCZTAPOLSKA.GlobalExpresType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyMasaWlaczona = true;
            Masa = paczka.Masa;

            CzyUbezpieczenieWlaczone = true;
            KwotaUbezpieczenia = paczka.Ubezpieczenie != null ? paczka.Ubezpieczenie.kwota : 0M;
            RodzajUbezpieczenia = paczka.Ubezpieczenie != null ? paczka.Ubezpieczenie.rodzaj : ENUMS.RodzajUbezpieczeniaType.STANDARD;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyZawartoscWlaczony = true;
            Zawartosc = paczka.Zawartosc;
        }

        /// <summary>
        /// The only public builder here; it sets no guid or Items, and mass is omitted from
        /// serialization when it is 0.
        /// </summary>
        public Model.PRZEWOZNIK.POCZTAPOLSKA.GlobalExpresType UtworzGlobalExpres()
        {
            var wynik = new Model.PRZEWOZNIK.POCZTAPOLSKA.GlobalExpresType
            {
                Metoda = MetodaEksportuEnum.PocztaGlobalExpres,
                adres = Adres,
                Masa = Masa,
                MasaSpecified = Masa > 0
            };

            // As in the other builders, a zero insurance amount leaves Ubezpieczenie unset, and
            // the chosen insurance type is ignored.
            if (KwotaUbezpieczenia > 0)
            {
                wynik.Ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType
                {
                    kwota = KwotaUbezpieczenia,
                    rodzaj = RodzajUbezpieczenia
                };
            }

            wynik.opis = Opis;

            wynik.Zawartosc = Zawartosc;

            // PosteRestante is taken from the form's current value, because the Global Express
            // display method never assigns it.
            wynik.PosteRestante = PosteRestante;

            return wynik;
        }

        #endregion GLOBAL EXPRESS
    }
}
