/*
 * Moves data between the form's bound properties and three Poczta Polska shipment objects: a
 * business parcel, a registered firm letter linked to Allegro, and an Allegro business parcel
 * collected at a pickup point. Each Wyswietl method switches on the form sections it needs through
 * the Czy...Wlaczony flags and copies the shipment's values into the properties. The matching
 * Utworz method reads the same properties back into a new object with a fresh guid, leaving
 * optional blocks null or unset when their amounts are zero. The pickup flag OdbiorWPunkcie, the
 * chosen WybranyPunktOdbioru and the Podpaczki collection are state shared between the Wyswietl
 * and Utworz methods. UtworzPrzesylkeBiznesowa reads Podpaczki, so that collection must already
 * exist when it runs.
 */
using System;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils.ExtensionMethods;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
  public partial class FormularzListuPocztyViewModel:DorvaTor.View.PRZEWOZNIK.COMON.FormularzListuViewModelBase
    {
        /// <summary>
        /// Backing field for PowiazanieAllegro; it is copied unchanged to and from the
        /// relatedToAllegro field of both Allegro shipment types.
        /// </summary>
        Model.PRZEWOZNIK.POCZTAPOLSKA.RelatedToAllegroType powiazanieAllegro;
        /// <summary>
        /// Backing field for the channel list the form offers for the Allegro link; both Allegro
        /// display methods reload it.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType> dostepneKanalyAllegro;
        /// <summary>
        /// Bound Allegro link; the setter raises a change notification only when the value really
        /// differs.
        /// </summary>
        public Model.PRZEWOZNIK.POCZTAPOLSKA.RelatedToAllegroType PowiazanieAllegro
        {
            get => powiazanieAllegro;
            set
            {
                // Equals(object, object) treats two nulls as equal and otherwise defers to the
                // type's Equals, so assigning the same value raises no PropertyChanged.
                if (Equals(powiazanieAllegro, value)) return;

                powiazanieAllegro = value;

                RaisePropertyChanged(nameof(PowiazanieAllegro));
            }
        }

        /// <summary>
        /// Bound list of Allegro channels to choose from; replacing the whole collection notifies
        /// the view, but adding items to it relies on the collection's own events.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RelatedToAllegroChannelType> DostepneKanalyAllegro
        {
            get => dostepneKanalyAllegro;
            set
            {
                if (Equals(dostepneKanalyAllegro, value)) return;

                dostepneKanalyAllegro = value;

                RaisePropertyChanged(nameof(DostepneKanalyAllegro));
            }
        }


        /// <summary>
        /// paczka KP
        /// </summary>
        void WyswietlPrzesylkeBiznesowa(Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType paczka)
        {
            // Every section this parcel type uses is switched on before its value is loaded, so
            // the form shows all fields even when the parcel leaves them empty.
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyPobranieWlaczone = true;
            // A missing pobranie block loads as amount 0, PRZEKAZ, empty strings and false;
            // UtworzPrzesylkeBiznesowa then drops the block again because the amount is not above
            // 0, so a parcel without cash on delivery keeps that state on a round trip.
            KwotaPobrania = paczka.pobranie != null ? paczka.pobranie.kwotaPobrania : 0;
            SposobZwrotuPobrania = paczka.pobranie != null ? paczka.pobranie.sposobPobrania : Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.PRZEKAZ;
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
            // As with pobranie, a missing insurance block shows as amount 0 with the STANDARD
            // kind.
            KwotaUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.kwota : 0;
            RodzajUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.rodzaj : Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType.STANDARD;

            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyNiestandardWlaczony = true;
            Niestandard = paczka.Niestandard;

            // This only enables the pickup option; OdbiorWPunkcie is set further down, and only
            // when the first item is a pickup office.
            CzyOdbiorWPunkcieWlaczny = true;

            CzyPodpaczkiWlaczone = true;
            // A new empty collection replaces the old one, so subparcels from a previously shown
            // shipment do not carry over.
            Podpaczki = new System.Collections.ObjectModel.ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PodpaczkaPoczty>();

            // With Items null the null-conditional yields null and the block is skipped; otherwise
            // only the type of the first element decides how all items are read.
            if (paczka.Items?[0] != null)
            {
                if (paczka.Items[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType))
                {
                    OdbiorWPunkcie = true;

                    var punktOdbioru = (Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType)paczka.Items[0];
                    // The office id stored in the shipment is looked up in the local office list;
                    // the result can hold several matches.
                    var punkty = _placowkiPoczty.WyszukajPlacowkePoczty(punktOdbioru.id);

                    if (punkty!=null)
                    {
                        this.ZnalezionychPunktowOdbioru = punkty.Count;
                        this.ZnalezionePunktyOdbioru = new System.Collections.ObjectModel.ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaOdbioruPrzesylkiPoczty>();
                        this.ZnalezionePunktyOdbioru.AddRange(punkty);
                        // The first match becomes the selection, so the value the form shows comes
                        // from the lookup list rather than straight from the shipment.
                        this.WybranyPunktOdbioru = this.ZnalezionePunktyOdbioru[0];
                    }
                    else
                    {
                        // When the lookup returns null, the user is only warned, and
                        // WybranyPunktOdbioru keeps whatever it held before; the message asks them
                        // to pick a point or download the offices again.
                        DevExpress.Xpf.Core.DXMessageBox.Show($"Nie znaleziono punktu odbioru z listu o ID: {punktOdbioru.id}" + Environment.NewLine + $"Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.", "Wyszukiwanie punktu odbioru", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);

                    }

                }
                else if(paczka.Items[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType))
                {
                    // The foreach casts every element to SubPrzesylkaBiznesowaType, so an array
                    // that mixes types would throw InvalidCastException at the first element of
                    // another type.
                    foreach (Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType p in paczka.Items)
                    {
                        var podpaczka = Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY.PodpaczkaPocztyKonwerter.SubPrzesylkaBiznesowaType(p);
                        Podpaczki.Add(podpaczka);
                    }

                }
                else
                {
                    // Any other first-item type is rejected instead of being ignored.
                    throw new InvalidOperationException($"Nie ma obslugi typu {paczka.Items[0].GetType()} w" + "elemencie paczka.Items");
                }
            }
        }


        /// <summary>
        /// Builds a business parcel from the form and validates the pickup settings; it throws
        /// KomunikatException for invalid combinations, so callers get either a complete object or
        /// an error for the user.
        /// </summary>
        Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType UtworzPrzesylkeBiznesowa()
        {
            Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType paczka = new Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType();

            paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaBiznesowa;
            // Each call makes a new guid, so building twice from the same form gives two distinct
            // shipments.
            paczka.guid = System.Guid.NewGuid().ToString();

            paczka.adres = this.Adres;


            // Cash on delivery is sent only for a positive amount; at 0 the account number,
            // transfer title and other entries are dropped, even if filled in.
            if (this.KwotaPobrania > 0)
            {
                paczka.pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType();
                paczka.pobranie.kwotaPobrania = this.KwotaPobrania;
                paczka.pobranie.nrb = this.NumerKonta;
                paczka.pobranie.sposobPobrania = this.SposobZwrotuPobrania;
                paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = this.SprawdzenieZawartosci;
                paczka.pobranie.tytulem = this.TytulPrzelewu;
            }
            else
            {
                paczka.pobranie = null;
            }

            paczka.gabaryt = this.GabarytBiznesowy;
            paczka.masa = this.Masa;
            // The Specified flag follows the mass, so a mass of 0 marks masa as not set.
            paczka.masaSpecified = this.Masa > 0;
            paczka.ostroznie = this.Ostroznie;

            // There is no else branch here, so with a zero amount ubezpieczenie keeps the default
            // value of the new object.
            if (this.KwotaUbezpieczenia > 0)
            {
                paczka.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType();
                paczka.ubezpieczenie.kwota = this.KwotaUbezpieczenia;
                paczka.ubezpieczenie.rodzaj = this.RodzajUbezpieczenia;
            }

            paczka.wartosc = this.Wartosc;

            paczka.opis = this.Opis;

            paczka.Niestandard = this.Niestandard;

            // Both the pickup point and the subparcels are written to paczka.Items, so allowing
            // both would let the subparcel list overwrite the pickup point; this check rejects the
            // combination first.
            if (OdbiorWPunkcie && Podpaczki.Any())
            {
                throw new ModelSTD.WYJATKI.KomunikatException("Nie można łączyć pdopaczek z usługą odbioru w punkcie");
            }

            if (OdbiorWPunkcie)
            {
                if (this.WybranyPunktOdbioru != null)
                {
                    // If Placowka is null, the lifted comparison null <= 0 is false, so no
                    // exception is thrown and a null office goes into the constructor below; only
                    // an explicit id of 0 or less is rejected.
                    if (this.WybranyPunktOdbioru.Placowka?.id <= 0)
                    {
                        throw new ModelSTD.WYJATKI.KomunikatException("Nie znaleziono identyfikatora placówki. Pobierz jeszcze raz placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI) i spróbuj ponownie.");
                    }

                    paczka.Items = new object[] { new Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType(this.WybranyPunktOdbioru.Placowka) };
                }
                else
                {
                    throw new ModelSTD.WYJATKI.KomunikatException("Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }
            }

            // The check above guarantees that reaching this with subparcels means pickup is off,
            // so Items is set only once.
            if (Podpaczki.Any())
            {
                var subpaczki = new System.Collections.Generic.List<object>();
                foreach (Model.PRZEWOZNIK.POCZTAPOLSKA.PodpaczkaPoczty p in Podpaczki)
                {
                    var podpaczka = new Model.PRZEWOZNIK.POCZTAPOLSKA.SubPrzesylkaBiznesowaType();
                    // Subparcel guids are uppercase hex without hyphens, 32 characters, unlike the
                    // 36-character hyphenated guid of the main parcel.
                    podpaczka.guid = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    podpaczka.ostroznie = p.Ostroznie;
                    if (p.Ubezpieczenie > 0)
                    {
                        podpaczka.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType();
                        podpaczka.ubezpieczenie.kwota = p.Ubezpieczenie;
                        podpaczka.ubezpieczenie.rodzaj = Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType.STANDARD;
                    }

                    // The cast truncates toward zero: a value of 12.349 becomes 1234.9 and then
                    // 1234, a mass of 1.2345 becomes 1234.5 and then 1234.
                    podpaczka.wartosc = (int)(p.Wartosc * 100);
                    podpaczka.masa = (int)(p.Masa * 1000);
                    // The flag is computed from the converted mass, so a subparcel mass under
                    // 0.001 gives 0 and counts as not set.
                    podpaczka.masaSpecified = podpaczka.masa > 0;
                    podpaczka.opis = p.Opis;
                    podpaczka.Niestandard = p.Niestandard;

                    subpaczki.Add(podpaczka);
                }

                paczka.Items = subpaczki.ToArray();
            }

            return paczka;
        }

        /// <summary>
        /// polecona firmowa
        /// </summary>
        void WyswietlAllegroPrzesylkaPolecona(Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaFirmowaPoleconaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyPowiazanieZAllegroWlaczone = true;
            PowiazanieAllegro = paczka.relatedToAllegro;
            // The channel list is rebuilt on every display, so a channel list from an earlier
            // shipment does not stay on the form.
            DostepneKanalyAllegro = this.GetDostepneKanalyAllegro();

            Masa = paczka.masa;
            CzyMasaWlaczona = true;

            // The category section stays disabled but the value is still loaded, so
            // UtworzAllegroPrzesylkaPolecona writes the same category back.
            CzyKategoriaWlaczona = false;
            Kategoria = paczka.kategoria;

            CzyPosteRestanteWlaczone = true;
            PosteRestante = paczka.posteRestante;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyRodzajEpoWlaczone = true;
            // Every value of RodzajeEpoPoczty is offered, and the list is filled before RodzajEpo
            // is set so the selection has a matching entry.
            DostepneRodzajeEpo = Enum.GetValues(typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajeEpoPoczty)).Cast<Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajeEpoPoczty>().ToList().ToObservableCollection();
            RodzajEpo = paczka.epo;
        }

        /// <summary>
        /// polacona firmowa
        /// </summary>
        Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaFirmowaPoleconaType UtworzAllegroPrzesylkaPolecona()
        {
            Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaFirmowaPoleconaType paczka = new Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaFirmowaPoleconaType();

            // The export method is taken from the current Przesylka rather than fixed, so this
            // builder relies on Przesylka being set.
            paczka.Metoda = this.Przesylka.Metoda;
            paczka.guid = System.Guid.NewGuid().ToString();

            paczka.relatedToAllegro = this.PowiazanieAllegro;
            paczka.adres = this.Adres;

            paczka.kategoria = this.Kategoria;

            paczka.masa = this.Masa;
            // As in the business parcel, a mass of 0 leaves masa marked as not set.
            paczka.masaSpecified = this.Masa > 0;

            paczka.posteRestante = this.PosteRestante;

            paczka.opis = this.Opis;

            paczka.epo = this.RodzajEpo;

            return paczka;
        }

        /// <summary>
        /// allegro - przesylka biznesowa
        /// </summary>
        void WyswietlAllegroPocztaOdbiorWPunkcie(Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;

            CzyPobranieWlaczone = true;
            KwotaPobrania = paczka.pobranie != null ? paczka.pobranie.kwotaPobrania : 0;
            SposobZwrotuPobrania = paczka.pobranie != null ? paczka.pobranie.sposobPobrania : Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.PRZEKAZ;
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
            KwotaUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.kwota : 0;
            RodzajUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.rodzaj : Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.RodzajUbezpieczeniaType.STANDARD;

            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;

            CzyOpisWlaczony = true;
            Opis = paczka.opis;

            CzyNiestandardWlaczony = true;
            Niestandard = paczka.Niestandard;

            CzyPowiazanieZAllegroWlaczone = true;
            PowiazanieAllegro = paczka.relatedToAllegro;
            DostepneKanalyAllegro = this.GetDostepneKanalyAllegro();

            // Pickup is switched on even when the shipment carries no pickup office, and the
            // subparcels section is disabled, because this method only reads pickup offices.
            CzyOdbiorWPunkcieWlaczny = true;
            OdbiorWPunkcie = true;
            CzyPodpaczkiWlaczone = false;

            if (paczka.Items?[0] != null)
            {
                if (paczka.Items[0].GetType() == typeof(Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType))
                {
                    OdbiorWPunkcie = true;

                    var punktOdbioru = (Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType)paczka.Items[0];
                    // Same lookup as in WyswietlPrzesylkeBiznesowa: the first match is selected,
                    // or the user is warned and the previous selection stays.
                    var punkty = _placowkiPoczty.WyszukajPlacowkePoczty(punktOdbioru.id);

                    if (punkty!=null)
                    {
                        this.ZnalezionychPunktowOdbioru = punkty.Count;
                        this.ZnalezionePunktyOdbioru = new System.Collections.ObjectModel.ObservableCollection<Model.PRZEWOZNIK.POCZTAPOLSKA.PlacowkaOdbioruPrzesylkiPoczty>();
                        this.ZnalezionePunktyOdbioru.AddRange(punkty);
                        this.WybranyPunktOdbioru = this.ZnalezionePunktyOdbioru[0];
                    }
                    else
                    {

                        DevExpress.Xpf.Core.DXMessageBox.Show($"Nie znaleziono punktu odbioru z listu o ID: {punktOdbioru.id}" + Environment.NewLine + $"Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.", "Wyszukiwanie punktu odbioru", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    }

                }
                else
                {
                    // Subparcels are not accepted for this shipment kind, so any first-item type
                    // other than a pickup office throws.
                    throw new InvalidOperationException($"Nie ma obslugi typu {paczka.Items[0].GetType()} w" + "elemencie paczka.Items");
                }
            }
        }


        /// <summary>
        /// paczka allegro poczta odbior w punkcie
        /// </summary>
        Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType UtworzAllegroPocztaOdbiorWPunkcie()
        {
            Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType paczka = new Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaBiznesowaType();

            paczka.Metoda = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            paczka.guid = System.Guid.NewGuid().ToString();

            paczka.adres = this.Adres;


            // Same rule as for the business parcel: a zero amount sends no cash on delivery block
            // at all.
            if (this.KwotaPobrania > 0)
            {
                paczka.pobranie = new Model.PRZEWOZNIK.POCZTAPOLSKA.PobranieType();
                paczka.pobranie.kwotaPobrania = this.KwotaPobrania;
                paczka.pobranie.nrb = this.NumerKonta;
                paczka.pobranie.sposobPobrania = this.SposobZwrotuPobrania;
                paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = this.SprawdzenieZawartosci;
                paczka.pobranie.tytulem = this.TytulPrzelewu;
            }
            else
            {
                paczka.pobranie = null;
            }

            paczka.gabaryt = this.GabarytBiznesowy;
            paczka.masa = this.Masa;
            paczka.masaSpecified = this.Masa > 0;
            paczka.ostroznie = this.Ostroznie;

            if (this.KwotaUbezpieczenia > 0)
            {
                paczka.ubezpieczenie = new Model.PRZEWOZNIK.POCZTAPOLSKA.UbezpieczenieType();
                paczka.ubezpieczenie.kwota = this.KwotaUbezpieczenia;
                paczka.ubezpieczenie.rodzaj = this.RodzajUbezpieczenia;
            }

            paczka.wartosc = this.Wartosc;

            paczka.opis = this.Opis;

            paczka.Niestandard = this.Niestandard;

            // The Allegro link is copied as it is held in the view model, including null.
            paczka.relatedToAllegro = this.PowiazanieAllegro;

            // This builder does not read Podpaczki, so Items can only hold the pickup office; with
            // pickup off, Items keeps the default value of the new object.
            if (OdbiorWPunkcie)
            {
                if (this.WybranyPunktOdbioru != null)
                {
                    // As above, only an explicit id of 0 or less is rejected; a null Placowka
                    // makes the comparison false.
                    if (this.WybranyPunktOdbioru.Placowka?.id <= 0)
                    {
                        throw new ModelSTD.WYJATKI.KomunikatException("Nie znaleziono identyfikatora placówki. Pobierz jeszcze raz placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI) i spróbuj ponownie.");
                    }

                    paczka.Items = new object[] { new Model.PRZEWOZNIK.POCZTAPOLSKA.UrzadWydaniaEPrzesylkiType(this.WybranyPunktOdbioru.Placowka) };
                }
                else
                {
                    throw new ModelSTD.WYJATKI.KomunikatException("Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }
            }

            // The returned parcel carries a new guid on every call, like the other builders.
            return paczka;
        }
    }
}
