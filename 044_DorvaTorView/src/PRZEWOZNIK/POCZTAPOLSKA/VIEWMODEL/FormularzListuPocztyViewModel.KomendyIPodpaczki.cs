/*
 * Builds Poczta Polska shipment objects from the form's bound fields, and keeps the form's list of
 * sub-packages (Podpaczki) and its pickup-point search in step with the user's actions. On
 * confirmation, Zatwierdzone reads the method already stored in Przesylka.Metoda and passes it to
 * UtworzPrzesylke, which picks the matching builder. That builder returns a new object, which
 * replaces Przesylka and is given a fresh guid. The pallet builder turns every entry of Podpaczki
 * into a sub-pallet, so the commands that add, duplicate, overwrite and remove entries decide what
 * gets exported. The pickup-point commands fill ZnalezionePunktyOdbioru and then may overwrite
 * Adres with the chosen point's data.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DorvaTor.Model;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Utils;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using DorvaTor.View.SLOWNIKI.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public partial class FormularzListuPocztyViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Each read of the property creates a new RelayCommand around the same execute and
        /// can-execute methods.
        /// </summary>
        public ICommand DodajNowaPodpaczke
        {
            get
            {
                return new RelayCommand(DodajNowaPodpaczkeExecute, CanDodajNowaPodpaczkeExecute);
            }
        }

        public bool CanDodajNowaPodpaczkeExecute()
        {
            return true;
        }

        /// <summary>
        /// Copies the "new sub-package" editor fields into a fresh item: mass, insurance, value,
        /// oversize, fragile flag and description. Dimensions, type and contents are not set here.
        /// If Podpaczki is still null, it is created on the first add.
        /// </summary>
        public void DodajNowaPodpaczkeExecute()
        {
            PodpaczkaPoczty podpaczka = new PodpaczkaPoczty();
            podpaczka.Masa = NowaPodpaczkaMasa;
            podpaczka.Ubezpieczenie = NowaPodpaczkaUbezpieczenie;
            podpaczka.Wartosc = NowaPodpaczkaWartosc;
            podpaczka.Ponadgabaryt = NowaPodpaczkaPonadgabaryt;
            podpaczka.Ostroznie = NowaPodpaczkaOstroznie;
            podpaczka.Opis = NowaPodpaczkaOpis;
            if (Podpaczki == null)
            {
                Podpaczki = new GalleryCollection<PodpaczkaPoczty>();
            }
            Podpaczki.Add(podpaczka);
        }

        /// <summary>
        /// The payer is always the sender. Optional parts (cash on delivery, the sender
        /// notification, sub-pallets) are added only when their inputs are present.
        /// </summary>
        private PrzesylkaPaletowaType UtworzPrzesylkePaletowa()
        {
            PrzesylkaPaletowaType przesylka = new PrzesylkaPaletowaType();
            przesylka.Metoda = MetodaEksportuEnum.PocztaPrzesylkaPaletowa;
            przesylka.platnik = new PlatnikType() { Item = UiszczaOplateType.NADAWCA };
            // The sender notification is cleared first and then set only from a contact that is
            // not blank, so an empty or whitespace contact leaves it null.
            przesylka.powiadomienieNadawcy = null;
            przesylka.powiadomienieOdbiorcy = RodzajPowiadomieniaOdbiorcy;
            przesylka.adres = Adres;
            if (!String.IsNullOrWhiteSpace(KontaktPowiadomieniaODoreczeniu))
            {
                przesylka.powiadomienieNadawcy = KontaktPowiadomieniaODoreczeniu;
            }
            przesylka.masa = Masa;
            // The specified flag follows the sign of the value: a mass of 0 or less is flagged as
            // not specified, though masa itself is still assigned.
            przesylka.masaSpecified = Masa > 0;
            przesylka.wartosc = Wartosc;
            // The cash-on-delivery block is built only for a positive amount. With 0 or less,
            // pobranie keeps whatever the new object holds, and the account, title and
            // contents-check fields are not used.
            if (KwotaPobrania > 0)
            {
                przesylka.pobranie = new PobranieType();
                przesylka.pobranie.sposobPobrania = SposobZwrotuPobrania;
                przesylka.pobranie.kwotaPobrania = KwotaPobrania;
                przesylka.pobranie.nrb = NumerKonta;
                przesylka.pobranie.tytulem = TytulPrzelewu;
                przesylka.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = SprawdzenieZawartosci;
            }
            przesylka.opis = Opis;
            przesylka.zawartosc = Zawartosc;
            przesylka.paleta = new PaletaType();
            przesylka.paleta.rodzajPalety = RodzajPalety;
            // Length and height are sent as text, and a value of 0 or less becomes an empty
            // string; for example, 120 gives "120" and 0 gives "". Width is passed as it is.
            przesylka.paleta.dlugosc = Dlugosc > 0 ? Dlugosc.ToString() : String.Empty;
            przesylka.paleta.szerokosc = Szerokosc;
            przesylka.paleta.wysokosc = Wysokosc > 0 ? Wysokosc.ToString() : String.Empty;
            przesylka.dataDostawy = DataDostawy;
            // The delivery and loading dates are always copied, but each counts only when its
            // toggle on the form is active.
            przesylka.dataDostawySpecified = DataDostawyAktywna;
            przesylka.dataZaladunku = DataZaladunku;
            przesylka.dataZaladunkuSpecified = DataZaladunkuAktywna;
            przesylka.iloscZwracanychPaletEUR = LiczbaZwracanychPalet;
            przesylka.zalaczonaFV = ZalaczonaFv;
            przesylka.zalaczonyWZ = ZalaczonaWz;
            przesylka.zalaczoneInne = ZalaczonyInnyDokument;
            przesylka.zwracanaFV = ZwracanyFv;
            przesylka.zwracanyWZ = ZwracanyWz;
            przesylka.zwracaneInne = ZwracanyInnyDokument;
            // subPaleta is filled only when there is at least one sub-package; otherwise it stays
            // as the new object left it.
            if (Podpaczki.Any())
            {
                List<SubPrzesylkaPaletowaType> subPaczki = new List<SubPrzesylkaPaletowaType>();
                foreach (var item in Podpaczki)
                {
                    SubPrzesylkaPaletowaType paczka = new SubPrzesylkaPaletowaType();
                    // Each sub-pallet gets its own identifier: a new Guid in upper case with the
                    // dashes removed, which gives 32 hex characters.
                    paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-","");
                    // The item mass is multiplied by 1000 and truncated toward zero, so 2.5 gives
                    // 2500 and 0.0004 gives 0.
                    paczka.masa = (int)(item.Masa * 1000);
                    // The flag is taken from the shipment-level Masa, not from the item's own
                    // mass.
                    paczka.masaSpecified = Masa > 0;
                    paczka.opis = item.Opis;
                    paczka.zawartosc = item.Zawartosc;
                    paczka.paleta = new PaletaType();
                    // Rodzaj must be the exact name of a RodzajPaletyType member, because
                    // Enum.Parse here is case-sensitive. An unknown name throws ArgumentException
                    // and a null name throws ArgumentNullException, and either one ends the whole
                    // build.
                    paczka.paleta.rodzajPalety = (RodzajPaletyType)Enum.Parse(typeof(RodzajPaletyType), item.Rodzaj);
                    paczka.paleta.dlugosc = item.Dlugosc > 0 ? item.Dlugosc.ToString() : string.Empty;
                    paczka.paleta.szerokosc = item.Szerokosc;
                    paczka.paleta.wysokosc = item.Wysokosc > 0 ? item.Wysokosc.ToString() : string.Empty;
                    subPaczki.Add(paczka);
                }
                przesylka.subPaleta = subPaczki.ToArray();
            }
            return przesylka;
        }

        /// <summary>
        /// Loads an existing international registered shipment into the form. Each field's toggle
        /// is switched on before its value is set, so all four fields are shown as active.
        /// </summary>
        private void WyswietlPrzesylkeZagranicznaPolecona(PrzesylkaPoleconaZagranicznaType przesylka)
        {
            this.CzyAdresOdbiorcyWlaczony = true;
            this.Adres = przesylka.adres;

            this.CzyMasaWlaczona = true;
            this.Masa = przesylka.masa;

            this.CzyPosteRestanteWlaczone = true;
            this.PosteRestante = przesylka.posteRestante;

            this.CzyOpisWlaczony = true;
            this.Opis = przesylka.opis;
        }

        /// <summary>
        /// The reverse of WyswietlPrzesylkeZagranicznaPolecona: it copies the same four fields back
        /// out. Mass is flagged as specified only when it is positive.
        /// </summary>
        private PrzesylkaPoleconaZagranicznaType UtworzPrzesylkeZagranicznaPolecona()
        {
            PrzesylkaPoleconaZagranicznaType przesylka = new PrzesylkaPoleconaZagranicznaType();
            przesylka.Metoda = MetodaEksportuEnum.PocztaZagranicznaPolecona;

            przesylka.adres = this.Adres;

            przesylka.masa = this.Masa;
            przesylka.masaSpecified = Masa > 0;

            przesylka.posteRestante = this.PosteRestante;

            przesylka.opis = this.Opis;

            return przesylka;
        }

        #region odbiór w punkcie

        public ICommand PobierzPunktyOdbioru
        {
            get
            {
                return new RelayCommand(PobierzPunktyOdbioruExecute, CanPobierzPunktyOdbioruExecute);
            }
        }

        /// <summary>
        /// Enabled only once the post-office service object is present.
        /// </summary>
        public bool CanPobierzPunktyOdbioruExecute()
        {
            return _placowkiPoczty != null;
        }

        public void PobierzPunktyOdbioruExecute()
        {
        }

        public ICommand WyszukajPunktyOdbioru
        {
            get
            {
                return new RelayCommand(WyszukajPunktyOdbioruExecute, CanWyszukajPunktyOdbioruExecute);
            }
        }

        /// <summary>
        /// Searching is allowed only when the search text is not blank, which also keeps the Split
        /// below away from null.
        /// </summary>
        public bool CanWyszukajPunktyOdbioruExecute()
        {
            return !String.IsNullOrWhiteSpace(SzukanyPunktOdbioru);
        }

        /// <summary>
        /// The service is queried with only the search text and wraps the result. The text is then
        /// split on ';' and each part is used as a filter in Znajdz; for example,
        /// "Warszawa;Centrum" gives two words. The found list and its count are published together,
        /// so the count always matches the collection.
        /// </summary>
        public void WyszukajPunktyOdbioruExecute()
        {
            List<PlacowkaOdbioruPrzesylkiPoczty> to = _placowkiPoczty.WyszukajPlacowkePoczty(0, null, null, null, null, this.SzukanyPunktOdbioru);
            this.WszystkiePunktyOdbioru = new PlacowkiOdbioruPrzesylek();
            this.WszystkiePunktyOdbioru.Placowki = to;

            string[] szukaneSlowa = this.SzukanyPunktOdbioru.Split(';');

            var z = this.WszystkiePunktyOdbioru.Znajdz(szukaneSlowa);

            ZnalezionePunktyOdbioru = new ObservableCollection<PlacowkaOdbioruPrzesylkiPoczty>(z);
            ZnalezionychPunktowOdbioru = z.Count;
        }

        public ICommand WybranoPunktOdbioru
        {
            get
            {
                return new RelayCommand(WybranoPunktOdbioruExecute, CanWybranoPunktOdbioruExecute);
            }
        }

        /// <summary>
        /// Allowed only for the Allegro pickup-point method, with pickup switched on and a point
        /// selected.
        /// </summary>
        public bool CanWybranoPunktOdbioruExecute()
        {
            return Przesylka != null && Przesylka.Metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie
                && CzyOdbiorWPunkcieWlaczny
                && WybranyPunktOdbioru != null;
        }

        public void WybranoPunktOdbioruExecute()
        {
            // Four Allegro methods are accepted here. Through this command only the pickup-point
            // method gets this far, because the can-execute check is stricter. The current address
            // is then replaced by one built from the selected point.
            if (Przesylka.Metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona || Przesylka.Metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie || Przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier48 || Przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier24)
            {
                this.Adres = AllegroOdbiorWPunkcie.ZastapDanymiPunktu(this.Adres, WybranyPunktOdbioru);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the collection with a new, empty one instead of clearing the old one.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            this.Podpaczki = new ObservableCollection<PodpaczkaPoczty>();
        }

        /// <summary>
        /// Removes the most recently added entry; an empty list is left unchanged.
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            if (this.Podpaczki.Any())
            {
                Podpaczki.RemoveAt(Podpaczki.Count - 1);
            }
        }

        /// <summary>
        /// If nothing is selected, or the selection is not in the list, Remove returns false and
        /// the list is unchanged.
        /// </summary>
        protected override void UsunWybranaPaczke()
        {
            Podpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// UtworzPrzesylke reads the method from the current Przesylka, so a method must already be
        /// set there. The guid is assigned afterwards so that it lands on the newly built object,
        /// not on the one it replaces.
        /// </summary>
        protected override void Zatwierdzone()
        {
            Przesylka = UtworzPrzesylke();
            Przesylka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // A null list counts as zero packages.
            return Podpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums the Masa of every sub-package; it gives 0 both for a null list and for an empty
            // one.
            return Podpaczki?.Sum(x => x.Masa) ?? 0;
        }

        /// <summary>
        /// Weight is overwritten only when the dictionary value is positive, while the three
        /// dimensions are always overwritten. Each dimension is multiplied by 1000 and truncated,
        /// so 0.35 becomes 350, and a dictionary value of 0 becomes 0, which the pallet builder
        /// later sends as an empty string.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > 0)
            {
                WybranaPodpaczka.Masa = wartosc.Waga;
            }
            WybranaPodpaczka.Dlugosc = (int)(wartosc.Dlugosc * 1000);
            WybranaPodpaczka.Szerokosc = (int)(wartosc.Szerokosc * 1000);
            WybranaPodpaczka.Wysokosc = (int)(wartosc.Wysokosc * 1000);
        }

        /// <summary>
        /// Appends a copy with the selected item's mass, dimensions, non-standard and oversize
        /// flags, description and value. Insurance, the fragile flag, contents and type are not
        /// carried over.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            PodpaczkaPoczty nowaPodpaczka = new PodpaczkaPoczty();
            nowaPodpaczka.Masa = WybranaPodpaczka.Masa;
            nowaPodpaczka.Dlugosc = WybranaPodpaczka.Dlugosc;
            nowaPodpaczka.Szerokosc = WybranaPodpaczka.Szerokosc;
            nowaPodpaczka.Wysokosc = WybranaPodpaczka.Wysokosc;
            nowaPodpaczka.Niestandard = WybranaPodpaczka.Niestandard;
            nowaPodpaczka.Opis = WybranaPodpaczka.Opis;
            nowaPodpaczka.Ponadgabaryt = WybranaPodpaczka.Ponadgabaryt;
            nowaPodpaczka.Wartosc = WybranaPodpaczka.Wartosc;
            Podpaczki.Add(nowaPodpaczka);
        }

        /// <summary>
        /// Several methods share one builder: for example, both economy and priority registered
        /// letters go to UtworzPrzesylkePolecona. A method that matches no branch throws
        /// KomunikatException, and its message names both TypPrzesylki and the method.
        /// </summary>
        private PrzesylkaType UtworzPrzesylke()
        {
            if (Przesylka.Metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                return UtworzAllegroPrzesylkaPolecona();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                return UtworzAllegroPocztaOdbiorWPunkcie();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                return UtworzAllegroValroviaKurier48();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier24)
            {
                return UtworzAllegroValroviaKurier24();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return UtworzPrzesylkeBiznesowa();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny || Przesylka.Metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return UtworzPrzesylkePolecona();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona || Przesylka.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna || Przesylka.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
            {
                return UtworzPrzesylkeFirmowaPolecona();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaValrovia || Przesylka.Metoda == MetodaEksportuEnum.PocztaValroviaKurier2021 || Przesylka.Metoda == MetodaEksportuEnum.PocztaValroviaKurierNaDzis)
            {
                return UtworzPrzesylkeKurierska();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaMini || Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaMiniPrio)
            {
                return UtworzPrzesylkePaczkaMini();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa || Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna || Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa)
            {
                return UtworzPaczkePocztowa();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                return UtworzPrzesylkeZagranicznaPolecona();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || Przesylka.Metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
            {
                return UtworzListZwyklyWlasny();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || Przesylka.Metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                return UtworzPrzesylkaNierejestrowanaKrajowaType();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny || Przesylka.Metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
            {
                return UtworzListZwyklyFirmowy();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczka24 || Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczka48)
            {
                return UtworzUslugePaczkowa();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                return UtworzPrzesylkePaletowa();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaGlobalExpres)
            {
                return UtworzGlobalExpres();
            }
            if (Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || Przesylka.Metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
            {
                return UtworzPaczkeZagraniczna();
            }
            throw new KomunikatException($"Brak możliwości utworzenia przesyłki typu przesyłki: {TypPrzesylki} - {Przesylka.Metoda}");
        }

        public ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);
            }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The contractor search is always run with the economy registered-letter method. When
            // it returns null, Adres is left as it was; otherwise the result is converted to
            // AdresPoczty and becomes the new address.
            var kontrahent = WyszukajKontrahenta(MetodaEksportuEnum.PocztaPoleconyEkonomiczny);
            if (kontrahent != null)
            {
                AdresPoczty nowy = (AdresPoczty)kontrahent;
                this.Adres = nowy;
            }
        }
    }
}
