/*
 * Converts between Poczta Polska shipment objects and the form's bound properties, one pair of
 * methods per shipment type. Each Wyswietl method copies a loaded shipment into the form
 * properties and switches on the matching Czy flags so those inputs are enabled. Each Utworz
 * method builds a new shipment of the same type from the current form values. Every Utworz method
 * first picks the export method (Metoda) from Kategoria, or from TerminPaczkowa for the parcel
 * service, and throws NotImplementedException for any other value. The loaded values are therefore
 * only valid for creation when they hold a handled category or term.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        #region PACZKA ZAGRANICZNA
        /// <summary>
        /// Wyswietla paczke zagraniczna w formularzu
        /// </summary>
        /// <param name="paczka">Paczka do wyswietlenia</param>
        private void WyswietlPaczkeZagraniczna(PaczkaZagranicznaType paczka)
        {
            // Only the inputs this shipment type carries are enabled here; flags for other inputs
            // keep whatever state they already had.
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;
            CzyMasaWlaczona = true;
            Masa = paczka.Masa;
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
            CzyKategoriaWlaczona = true;
            Kategoria = paczka.Kategoria;
            CzyWartoscWlaczona = true;
            Wartosc = paczka.Wartosc;
            CzyPosteRestanteWlaczone = true;
            PosteRestante = paczka.PosteRestante;
            CzyUturdniaManipulacjeWlaczone = true;
            UtrudniaManipulacje = paczka.UtrudnionaManipulacja;
            CzyEkspresWlaczony = true;
            Ekspres = paczka.Ekspres;
            CzyZwortWlaczony = true;
            // Return settings come from the nested Zwrot object and are split into three form
            // fields; UtworzPaczkeZagraniczna builds a fresh ZwrotType from the same three fields.
            ZwrotPoLiczbieDni = paczka.Zwrot.PoLiczbieDni;
            ZwortTraktujValrelioPorzucona = paczka.Zwrot.TraktowacValrelioPorzucona;
            // The list of return methods is rebuilt from every SposobZwrotuType value before
            // ZwrotSposob is set, so the loaded value is always one of the offered choices.
            DostepneSposobyZwrotu = EnumExtension.GetObservableCollection<SposobZwrotuType>();
            ZwrotSposob = paczka.Zwrot.SposobZwrotu;
            CzyNumerReferencyjnywlaczony = true;
            NumerReferencyjny = paczka.NumerReferencyjnyCelny;
        }
        /// <summary>
        /// Metoda tworzy na podstawie formularza paczke zagraniczna Poczta Polska
        /// Zwraca utworzoną paczkę.
        /// </summary>
        /// <returns>Utworzona paczka</returns>
        public PaczkaZagranicznaType UtworzPaczkeZagraniczna()
        {
            // Kategoria is copied first because it alone decides the export method below.
            PaczkaZagranicznaType paczka = new PaczkaZagranicznaType();
            paczka.Kategoria = Kategoria;
            //Ustawienie wlasciwosci paczki w zaleznosci od kateogrii
            if (Kategoria == KategoriaType.PRIORYTETOWA)
            {
                //MetodaEksport mowi nam jakiej kategorii jest ta metoda
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio;//Ustawienie metody
            }
            else if (Kategoria == KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon;
            }
            else
            {
                // Any category other than PRIORYTETOWA or EKONOMICZNA stops creation here, before
                // any other form value is copied.
                throw new NotImplementedException(String.Format("Nie ma obsługi towrzenia paczki zagranicznej dla kategorii: {0}", Kategoria));
            }
            paczka.adres = Adres;
            paczka.Masa = Masa;
            // The flag follows the value: Masa 0 gives MasaSpecified false, while for example Masa
            // 2 gives true, so a zero weight is marked as not given rather than sent as 0.
            paczka.MasaSpecified = Masa > 0;//Podajemy masę tylko jeżeli jest większa od 0
            paczka.opis = Opis;
            paczka.Wartosc = Wartosc;
            paczka.PosteRestante = PosteRestante;
            paczka.Ekspres = Ekspres;
            paczka.UtrudnionaManipulacja = UtrudniaManipulacje;
            // A new ZwrotType is always created, so the result always carries return settings,
            // even when the form still holds its defaults.
            paczka.Zwrot = new ZwrotType();
            paczka.Zwrot.PoLiczbieDni = ZwrotPoLiczbieDni;
            paczka.Zwrot.TraktowacValrelioPorzucona = ZwortTraktujValrelioPorzucona;
            paczka.Zwrot.SposobZwrotu = ZwrotSposob;
            paczka.NumerReferencyjnyCelny = NumerReferencyjny;

            return paczka;
        }

        #endregion

        #region USLUGA PACZKOWA
        /// <summary>
        /// Wyswietla usluge paczkowa w formularzu
        /// </summary>
        /// <param name="paczka">Paczka do wyswietlenia w formularzu</param>
        private void WyswietlUslugaPaczkowa(UslugaPaczkowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;
            CzyPobranieWlaczone = true;
            // Without pobranie the cash-on-delivery fields get neutral defaults: amount 0,
            // PRZEKAZ, empty account and title, and no content check. The zero amount matters
            // because UtworzUslugePaczkowa only builds pobranie when KwotaPobrania is above 0, so
            // loading and recreating such a parcel again yields no pobranie.
            KwotaPobrania = paczka.pobranie != null ? paczka.pobranie.kwotaPobrania : 0;
            SposobZwrotuPobrania = paczka.pobranie != null ? paczka.pobranie.sposobPobrania : SposobPobraniaType.PRZEKAZ;
            NumerKonta = paczka.pobranie != null ? paczka.pobranie.nrb : String.Empty;
            TytulPrzelewu = paczka.pobranie != null ? paczka.pobranie.tytulem : String.Empty;
            SprawdzenieZawartosci = paczka.pobranie != null ? paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce : false;
            // The size input is disabled for this type, yet UtworzUslugePaczkowa still copies
            // Gabaryt into the result, so whatever value the form holds is carried over.
            CzyGabarytWlaczony = false;
            CzyTerminPaczkowaWlaczony = true;
            // Every TerminPaczkowaType value is offered, but UtworzUslugePaczkowa handles only
            // PACZKA_48 and PACZKA_24, and choosing any other term makes it throw.
            var termin = Enum.GetValues(typeof(TerminPaczkowaType)).Cast<TerminPaczkowaType>();
            DostepneTerminyPaczkowa = new System.Collections.ObjectModel.ObservableCollection<TerminPaczkowaType>(termin);
            TerminPaczkowa = paczka.termin;
            CzyMasaWlaczona = true;
            Masa = paczka.masa;
            CzyOstroznieWlaczone = true;
            Ostroznie = paczka.ostroznie;
            CzyUbezpieczenieWlaczone = true;
            // With no insurance the amount defaults to 0.00 and the type to STANDARD; a zero
            // amount makes UtworzUslugePaczkowa leave ubezpieczenie unset.
            KwotaUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.kwota : 0.00M;
            RodzajUbezpieczenia = paczka.ubezpieczenie != null ? paczka.ubezpieczenie.rodzaj : RodzajUbezpieczeniaType.STANDARD;
            CzyWartoscWlaczona = true;
            Wartosc = paczka.wartosc;
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
            CzyZawartoscWlaczony = true;
            Zawartosc = paczka.zawartosc;
            CzyOdbiorWPunkcieWlaczny = true;
            // Only the first element of Items is inspected, and pickup at a point is recognised
            // only when its runtime type is exactly UrzadWydaniaEPrzesylkiType; the exact type
            // comparison means a derived type would not match.
            if (paczka.Items != null && paczka.Items[0] != null
                && paczka.Items[0].GetType() == typeof(UrzadWydaniaEPrzesylkiType)) //Ma usluge odbioru w punkci
            {
                // The pickup option is switched on even if the lookup below finds nothing, so the
                // user must then pick a point, or UtworzUslugePaczkowa throws.
                OdbiorWPunkcie = true;
                UrzadWydaniaEPrzesylkiType punktOdbioru = (UrzadWydaniaEPrzesylkiType)paczka.Items[0];
                //Wyszukujemy punkt bazie punktow odbioru
                var punktyOdbioru = _placowkiPoczty.WyszukajPlacowkePoczty(punktOdbioru.id);
                if (punktyOdbioru != null)
                {
                    // The count and the collection are both refreshed from the lookup result; the
                    // collection is replaced, not appended to, so points from an earlier shipment
                    // do not remain.
                    ZnalezionychPunktowOdbioru = punktyOdbioru.Count;
                    //Ustawiamy znalezione punkty
                    ZnalezionePunktyOdbioru = new ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty>();
                    ZnalezionePunktyOdbioru.AddRange(punktyOdbioru);
                    // The first match becomes the selected point, which UtworzUslugePaczkowa later
                    // turns back into the Items entry.
                    WybranyPunktOdbioru = ZnalezionePunktyOdbioru[0];
                }
                else
                {
                    //Nie znaleziono punktu - informujemy uzytkownika i dajemy mego wybor
                    DXMessageBox.Show(String.Format("Nie znaleziono punktu odbioru z listu o ID: {0}", punktOdbioru.id) + System.Environment.NewLine +
                        "Wybierz punkt z listy rozwijanej lub pobierz na nowo punkty odbioru.",
                        "Wyszukiwanie punktu odbioru",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
        /// <summary>
        ///  Metoda tworzy na podstawie formularza paczke - usluge paczkowa
        ///  Poczta Polska
        /// </summary>
        /// <returns>Uormowana usluga paczkowa - paczka</returns>
        private UslugaPaczkowaType UtworzUslugePaczkowa()
        {
            // The term is set first because it decides the export method, in the same way that the
            // category does for the other types.
            UslugaPaczkowaType paczka = new UslugaPaczkowaType();
            paczka.termin = TerminPaczkowa;
            //Ustawienie wlasciwosci paczki w zaleznosci od kateogrii
            if (paczka.termin == TerminPaczkowaType.PACZKA_48)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka48;
            }
            else if (paczka.termin == TerminPaczkowaType.PACZKA_24)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPaczka24;
            }
            else
            {
                // Any term other than PACZKA_48 or PACZKA_24 stops creation before other fields
                // are copied.
                throw new NotImplementedException(String.Format("Nie ma obsługi tworzenia usługi paczkowej dla terminu: {0}", paczka.termin));
            }

            // The payer is always ADRESAT; no form field changes it.
            paczka.uiszczaOplate = UiszczaOplateType.ADRESAT;
            // Each call produces a new identifier in the default hyphenated form of 36 characters.
            // The letter types instead use 32 uppercase hex digits without hyphens, so calling
            // twice for the same form gives two different parcels.
            paczka.guid = Guid.NewGuid().ToString();
            paczka.adres = Adres;
            //jezeli pobranie wieksze od 0 tworzymy pobranie paczki
            if (KwotaPobrania > 0)
            {
                paczka.pobranie = new PobranieType();
                paczka.pobranie.kwotaPobrania = KwotaPobrania;
                paczka.pobranie.nrb = NumerKonta;
                paczka.pobranie.sposobPobrania = SposobZwrotuPobrania;
                paczka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = SprawdzenieZawartosci;
                paczka.pobranie.tytulem = TytulPrzelewu;
            }
            else
            {
                paczka.pobranie = null;
            }

            // The size is copied even though WyswietlUslugaPaczkowa disables its input.
            paczka.gabaryt = Gabaryt;
            paczka.masa = Masa;
            paczka.masaSpecified = Masa > 0;
            paczka.ostroznie = Ostroznie;
            //Ustawienie ubezpieczenia w zaleznosci czy jest to potrzebne
            if (KwotaUbezpieczenia > decimal.Zero)
            {
                paczka.ubezpieczenie = new UbezpieczenieType();
                paczka.ubezpieczenie.kwota = KwotaUbezpieczenia;
                paczka.ubezpieczenie.rodzaj = RodzajUbezpieczenia;
            }
            paczka.wartosc = Wartosc;
            paczka.opis = Opis;
            paczka.zawartosc = Zawartosc;
            //Obsługa wyboru punktu odbioru paczki
            if (OdbiorWPunkcie == true)
            {
                if (WybranyPunktOdbioru != null)
                {
                    // Items becomes a single-element array whose first entry is the pickup point,
                    // the same position and type that WyswietlUslugaPaczkowa reads back.
                    paczka.Items = new object[]
                        {
                        new UrzadWydaniaEPrzesylkiType(WybranyPunktOdbioru.Placowka)
                        };
                }
                else
                {
                    // Pickup switched on without a selected point aborts creation with a
                    // KomunikatException carrying a message text instead of returning an
                    // incomplete parcel.
                    throw new KomunikatException("Dla włączonej usługi 'Odbiór w punkcie' należy wybrać punkt odbioru");
                }

            }
            return paczka;
        }
        #endregion

        #region PRZESYLKA POLECONA KRAJOWA
        /// <summary>
        /// Loads a domestic registered letter, enabling and filling address, blind-reader flag,
        /// library copy, poste restante, size, format, category, weight and description.
        /// </summary>
        private void WyswietlPrzesylkePolecona(PrzesylkaPoleconaKrajowaType paczka)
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
            CzyFormatWlaczony = true;
            Format = paczka.Format;
            CzyKategoriaWlaczona = true;
            Kategoria = paczka.kategoria;
            CzyMasaWlaczona = true;
            Masa = paczka.masa;
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
        }
        /// <summary>
        /// Builds a domestic registered letter; the category chooses between the economy and
        /// priority export methods, and any other category throws before the rest is filled.
        /// </summary>
        private PrzesylkaPoleconaKrajowaType UtworzPrzesylkePolecona()
        {
            PrzesylkaPoleconaKrajowaType paczka = new PrzesylkaPoleconaKrajowaType();
            paczka.kategoria = Kategoria;
            if (paczka.kategoria == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyEkonomiczny;
            }
            else if (paczka.kategoria == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.PRIORYTETOWA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy;
            }
            else
            {

                throw new NotImplementedException(String.Format("Brak bbsługi tworzenia przesyłki poleconej krajowej dla kategorii: {0}", paczka.kategoria));
            }
            // The identifier keeps the hyphenated format, unlike the plain and company letter
            // types.
            paczka.guid = Guid.NewGuid().ToString();
            paczka.adres = Adres;
            paczka.dlaOciemnialych = DlaOciemnialych;
            paczka.egzemplarzBiblioteczny = EgzemplarzBiblioteczny;
            paczka.posteRestante = PosteRestante;
            paczka.gabaryt = Gabaryt;
            paczka.Format = Format;
            paczka.masa = Masa;
            // A zero weight is marked as not given through masaSpecified instead of being sent as
            // 0.
            paczka.masaSpecified = Masa > 0;
            paczka.opis = Opis;
            return paczka;
        }
        #endregion


        #region LIST ZWYKŁY WŁASNY
        /// <summary>
        /// Loads an ordinary letter into the same set of inputs as a registered letter, except for
        /// format, which is not touched.
        /// </summary>
        private void WyswietlListZwyklyWlasny(ListZwyklyType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.Adres;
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
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
        }
        /// <summary>
        /// Builds an ordinary letter; as with the other types, only the economy and priority
        /// categories are accepted.
        /// </summary>
        private ListZwyklyType UtworzListZwyklyWlasny()
        {
            ListZwyklyType paczka = new ListZwyklyType();
            paczka.kategoria = Kategoria;
            if (paczka.kategoria == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyEkonomiczny;
            }
            else if (paczka.kategoria == Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType.PRIORYTETOWA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyPriorytetowy;
            }
            else
            {

                throw new NotImplementedException(String.Format("Brak obsługi tworzenia listu dla listu zwykłego o kategorii: {0}", paczka.kategoria));
            }
            paczka.Adres = Adres;
            // The quantity is fixed at 1, so each created object stands for a single letter.
            paczka.ilosc = 1;
            // The identifier is a new GUID in uppercase with the hyphens removed, which leaves 32
            // hex characters.
            paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            paczka.dlaOciemnialych = DlaOciemnialych;
            paczka.egzemplarzBiblioteczny = EgzemplarzBiblioteczny;
            paczka.posteRestante = PosteRestante;
            paczka.gabaryt = Gabaryt;
            paczka.masa = Masa;
            paczka.masaSpecified = Masa > 0;
            paczka.opis = Opis;
            return paczka;
        }
        #endregion

        #region PRZESYŁKA NIEREJESTOWANA KRAJOWA
        /// <summary>
        /// Loads an unregistered domestic item; only address, category, format, weight and
        /// description are used by this type.
        /// </summary>
        private void WyswietlPrzesylkaNierejestrowanaKrajowaType(PrzesylkaNierejestrowanaKrajowaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.Adres;
            CzyKategoriaWlaczona = true;
            Kategoria = paczka.kategoria;
            CzyFormatWlaczony = true;
            Format = paczka.format;
            CzyMasaWlaczona = true;
            Masa = paczka.masa;
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
        }
        /// <summary>
        /// Builds an unregistered domestic item. Unlike the other types it sets no masaSpecified
        /// flag, so the weight is copied as it stands even when it is 0.
        /// </summary>
        private PrzesylkaNierejestrowanaKrajowaType UtworzPrzesylkaNierejestrowanaKrajowaType()
        {
            PrzesylkaNierejestrowanaKrajowaType paczka = new PrzesylkaNierejestrowanaKrajowaType();
            paczka.kategoria = Kategoria;
            if (paczka.kategoria == KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna;
            }
            else if (paczka.kategoria == KategoriaType.PRIORYTETOWA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa;
            }
            else
            {
                throw new NotImplementedException(String.Format("Brak obsługi tworzenia listu dla listu zwykłego o kategorii: {0}", paczka.kategoria));
            }
            paczka.format = Format;
            paczka.Adres = Adres;
            paczka.ilosc = 1;
            // The identifier uses the same 32-character uppercase form as the ordinary letter
            // types.
            paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            paczka.masa = Masa;
            paczka.opis = Opis;
            return paczka;
        }
        #endregion

        #region LIST ZWYKLY FIRMOWY KRAJ
        /// <summary>
        /// Loads a company ordinary letter into the same inputs as the private ordinary letter.
        /// </summary>
        private void WyswietlListZwyklyFirmowy(ListZwyklyFirmowyType paczka)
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
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
        }
        /// <summary>
        /// Builds a company ordinary letter, choosing the company-specific economy or priority
        /// export method from the category.
        /// </summary>
        private ListZwyklyFirmowyType UtworzListZwyklyFirmowy()
        {
            ListZwyklyFirmowyType paczka = new ListZwyklyFirmowyType();
            paczka.kategoria = Kategoria;
            if (paczka.kategoria == KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny;
            }
            else if (paczka.kategoria == KategoriaType.PRIORYTETOWA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy;
            }
            else
            {
                throw new NotImplementedException(String.Format("Brak obsługi tworzenia listu zwykłego firmowego dla kategorii: {0}", paczka.kategoria));
            }
            paczka.adres = Adres;
            paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            // The quantity is fixed at 1, as in the other letter types.
            paczka.ilosc = 1;
            paczka.dlaOciemnialych = DlaOciemnialych;
            paczka.egzemplarzBiblioteczny = EgzemplarzBiblioteczny;
            paczka.posteRestante = PosteRestante;
            paczka.gabaryt = Gabaryt;
            paczka.masa = Masa;
            // Zero weight gives masaSpecified false, so the weight is marked as not given.
            paczka.masaSpecified = Masa > 0;
            paczka.opis = Opis;
            return paczka;
        }
        #endregion

        #region PRZESYLKA FIRMOWA POLECONA
        /// <summary>
        /// Loads a registered company item; apart from the common fields it also enables the EPO
        /// choice.
        /// </summary>
        private void WyswietlPrzesylkeFirmowaPolecona(PrzesylkaFirmowaPoleconaType paczka)
        {
            CzyAdresOdbiorcyWlaczony = true;
            Adres = paczka.adres;
            Masa = paczka.masa;
            CzyMasaWlaczona = true;
            CzyKategoriaWlaczona = true;
            Kategoria = paczka.kategoria;
            CzyPosteRestanteWlaczone = true;
            PosteRestante = paczka.posteRestante;
            CzyOpisWlaczony = true;
            Opis = paczka.opis;
            CzyRodzajEpoWlaczone = true;
            // The EPO list is rebuilt from every RodzajeEpoPoczty value before RodzajEpo is set,
            // so the loaded value is among the offered options.
            DostepneRodzajeEpo = Enum.GetValues(typeof(RodzajeEpoPoczty)).Cast<RodzajeEpoPoczty>().ToList().ToObservableCollection();

            RodzajEpo = paczka.epo;
        }
        /// <summary>
        /// Builds a registered company item. Here the identifier and address are set before the
        /// category check, so an unsupported category still throws and the partly filled object is
        /// discarded.
        /// </summary>
        private PrzesylkaFirmowaPoleconaType UtworzPrzesylkeFirmowaPolecona()
        {
            PrzesylkaFirmowaPoleconaType paczka = new PrzesylkaFirmowaPoleconaType();
            // The identifier keeps the hyphenated GUID format.
            paczka.guid = Guid.NewGuid().ToString();
            paczka.adres = Adres;
            paczka.kategoria = Kategoria;
            if (paczka.kategoria == KategoriaType.EKONOMICZNA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna;
            }
            else if (paczka.kategoria == KategoriaType.PRIORYTETOWA)
            {
                paczka.Metoda = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa;
            }
            else
            {
                throw new NotImplementedException($"Brak obslugi tworzenia przesyłki firmowej poleconej dla kategorii {paczka.kategoria}");
            }
            paczka.masa = Masa;
            paczka.masaSpecified = Masa > 0;
            paczka.posteRestante = PosteRestante;
            paczka.opis = Opis;
            // The chosen EPO type is copied as selected; no check ties it to the category.
            paczka.epo = RodzajEpo;
            return paczka;
        }
        #endregion
    }
}
