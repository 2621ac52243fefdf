/*
 * Merges several Subiekt nexo documents into one shipment and turns that shipment into
 * carrier-specific labels. Documents are added with DodajDokument. The first becomes Glowny and
 * later ones go to Dodatkowe. Every addition rebuilds Zlaczony: a clone of Glowny with the
 * amounts, masses, payments, numbers and notes of the additional documents merged in. Export
 * methods pass Zlaczony to a converter for the chosen carrier and method, then stamp the result
 * with Glowny's identity and import date and list the additional documents as linked sources. At
 * least one document must be added first, since Glowny and Zlaczony stay null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_FEDEX;
using DorvaTor.SUBIEKT_NEXO.DO_UPS;
using DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_NEXO.DO_APACZKA;
using DorvaTor.SUBIEKT_NEXO.DO_DHL;
using DorvaTor.SUBIEKT_NEXO.DO_DPD;
using DorvaTor.SUBIEKT_NEXO.DO_GLS;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST;
using DorvaTor.SUBIEKT_NEXO.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_NEXO.DO_ONISELL;
using DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY;
using DorvaTor.SUBIEKT_NEXO.DO_PEKAES;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Holds one group of documents. Identity questions such as id, number, database, import date
    /// and source data are answered from Glowny. Shipment content, cash-on-delivery checks and
    /// notification values come from Zlaczony.
    /// </summary>
    [Serializable]
    public class DokumentZbiorczySubiektNexo : IEksportowalny, IDaneDoPowiadomien, INotifyPropertyChanged
    {
        /// <summary>
        /// Settings store queried per workstation. Only the Dsv, GlsDe and SwiatPrzesylek branches
        /// of GetList read it; the other carriers load settings from files or static readers.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Dodatkowe starts as an empty list so DodajDokument can add to it and PolaczDokumenty can
        /// call Any without a null check. Glowny and Zlaczony stay null until the first document is
        /// added.
        /// </summary>
        public DokumentZbiorczySubiektNexo(IBazaUstawien bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Dodatkowe = new List<DokumentSubiektNexo>();
        }

        /// <summary>
        /// Backing field for the merged document. PolaczDokumenty replaces it with a new clone on
        /// every call rather than editing it into a running total.
        /// </summary>
        private DokumentSubiektNexo zlaczony;

        public DokumentSubiektNexo Zlaczony
        {
            get => zlaczony;
            set
            {
                // Skips the notification when the new value is Equals to the current one, so
                // assigning the same object again does not refresh listeners.
                if (Equals(zlaczony, value))
                {
                    return;
                }

                zlaczony = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zlaczony)));
            }
        }

        private DokumentSubiektNexo glowny;

        public DokumentSubiektNexo Glowny
        {
            get => glowny;
            set
            {
                // Same Equals guard as Zlaczony, so only a real change is announced.
                if (Equals(glowny, value))
                {
                    return;
                }

                glowny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Glowny)));
            }
        }

        private List<DokumentSubiektNexo> dodatkowe;

        /// <summary>
        /// Only a new list reference notifies listeners. DodajDokument adds to the existing list in
        /// place, so an addition raises no Dodatkowe event, and only the reassignment of Zlaczony
        /// can signal it.
        /// </summary>
        public List<DokumentSubiektNexo> Dodatkowe
        {
            get => dodatkowe;
            private set
            {
                if (Equals(dodatkowe, value))
                {
                    return;
                }

                dodatkowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dodatkowe)));
            }
        }

        /// <summary>
        /// The first document added becomes Glowny and fixes the group's identity. Every later one
        /// is appended to Dodatkowe in arrival order. Merging runs after each addition, so Zlaczony
        /// covers all documents added so far.
        /// </summary>
        public void DodajDokument(DokumentSubiektNexo kolejnyDokument)
        {
            if (Glowny == null)
            {
                Glowny = kolejnyDokument;
            }
            else
            {
                Dodatkowe.Add(kolejnyDokument);
            }

            // Rebuilding from a fresh clone of Glowny each time keeps sums from being counted
            // twice. For example, after adding documents with KwotaPobrania 100, 50 and 20, the
            // merged value is 170 whichever call produced it.
            PolaczDokumenty();
        }

        /// <summary>
        /// Removing a document from a merged group is not supported; calling this always throws.
        /// </summary>
        public void UsunDokument(int idDokumentu)
        {
            // Same message as the other unsupported members of this class.
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Zlaczony starts as a clone of Glowny, so the source documents are not changed by the
        /// merge. With no additional documents it is just that clone and keeps Glowny's own
        /// payments.
        /// </summary>
        public void PolaczDokumenty()
        {
            Zlaczony = Serializacja.KlonujSerializujac(Glowny);
            if (Dodatkowe.Any())
            {
                // Money fields from the additional documents are added onto Glowny's values. For
                // example, KwotaDoZaplaty 200 plus additional documents with 80 and 20 gives 300.
                Zlaczony.KwotaPobrania += Dodatkowe.Sum(x => x.KwotaPobrania);
                Zlaczony.WartoscBruttoPoRabacie += Dodatkowe.Sum(x => x.WartoscBruttoPoRabacie);
                Zlaczony.WartoscNettoPoRabacie += Dodatkowe.Sum(x => x.WartoscNettoPoRabacie);
                Zlaczony.KwotaDoZaplaty += Dodatkowe.Sum(x => x.KwotaDoZaplaty);

                // Payments are merged per payment form rather than summed into one figure. The
                // result replaces the payment list that came with the clone.
                ZlaczPlatnosci();
                
                // The full number becomes Glowny's number, then a ';', then the additional numbers
                // joined by ';'. Glowny's number therefore always stays first.
                Zlaczony.NumerWewnetrznyPelny += ";" + Laczenie.ZlaczStringi(Dodatkowe.Select(x => x.NumerWewnetrznyPelny).ToList(), ";");
                // Notes are joined with ';' in one ZlaczStringi call over Glowny's note followed
                // by each additional note. For the number above, the first separator is added here
                // directly instead.
                Zlaczony.Uwagi = Laczenie.ZlaczStringi(new[] { Zlaczony.Uwagi }.Concat(Dodatkowe.Select(x => x.Uwagi)).ToList(), ";");
                // Package and goods masses are summed like the amounts, so carrier converters see
                // the weight of the whole group.
                Zlaczony.MasaOpakowan += Dodatkowe.Sum(x => x.MasaOpakowan);
                Zlaczony.MasaTowarow += Dodatkowe.Sum(x => x.MasaTowarow);
            }
        }
        


        /// <summary>
        /// Builds one payment entry per idFormyPlatnosci. Documents are visited with Glowny first
        /// and then Dodatkowe in the order they were added, so entries appear in order of first
        /// appearance. The first entry for each form is a copy of the document's payment object,
        /// so the source documents keep their own amounts.
        /// </summary>
        private void ZlaczPlatnosci()
        {
            var suma = new List<PlatnoscSubiektNexo>();
            // Starts from Glowny itself, not from Zlaczony, because Zlaczony's payments are about
            // to be replaced by this result.
            var lista = new List<DokumentSubiektNexo>() { Glowny };
            lista.AddRange(Dodatkowe);
            foreach (var dokument in lista)
            {
                foreach (var platnoscDokumentu in dokument.Platnosci)
                {
                    // Entries are matched on idFormyPlatnosci alone. For example, Glowny pays form
                    // 1 with 100 and an additional document pays form 1 with 50 and form 2 with
                    // 30. That gives two entries: form 1 with 150 and form 2 with 30.
                    var platnoscSumy = suma.FirstOrDefault(x => x.idFormyPlatnosci == platnoscDokumentu.idFormyPlatnosci);

                    if (platnoscSumy != null)
                    {
                        // Only KwotaDokumentu and KwotaPlatnosci are accumulated. Every other
                        // field of a merged entry keeps the value from the first document that
                        // used that form.
                        platnoscSumy.KwotaDokumentu += platnoscDokumentu.KwotaDokumentu; 
                        platnoscSumy.KwotaPlatnosci += platnoscDokumentu.KwotaPlatnosci;
                    }
                    else
                    {
                        suma.Add(Serializacja.KlonujSerializujac(platnoscDokumentu));
                    }
                }
            }
            Zlaczony.Platnosci = suma;
        }

        /// <summary>
        /// Source descriptors of the additional documents in insertion order, attached to every
        /// label produced here so the linked documents can be traced. Glowny is not included
        /// because labels receive it separately as their main source.
        /// </summary>
        public List<DaneZrodla> GetZrodlaDodatkowychDokumentow()
        {
            return Dodatkowe.Select(x => x.GetDaneZrodla()).ToList();
        }

        /// <summary>
        /// Id and number come from Glowny, so the group is known outside by its first document.
        /// </summary>
        public string GetIdPms()
        {
            return Glowny.ID.ToString();
        }

        public string GetNumerPms()
        {
            return Glowny.NumerWewnetrznyPelny;
        }

        public Zrodlo GetZrodlo()
        {
            return Zrodlo.SubiektNexo;
        }
        /// <summary>
        /// Returns the same list as GetZrodlaDodatkowychDokumentow.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return GetZrodlaDodatkowychDokumentow();
        }

        /// <summary>
        /// Pairs Glowny's source data with Glowny's import date.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());
        }

        /// <summary>
        /// Uses the summed amount on Zlaczony, so the group counts as cash on delivery when the
        /// total is above zero. For example, 0 plus 40 gives 40 and therefore true.
        /// </summary>
        public bool CzyListPobraniowy()
        {
            return Zlaczony.KwotaPobrania > 0;
        }

        /// <summary>
        /// Always true, marking this object as a merged group.
        /// </summary>
        public bool CzyDokumentZbiorczy() => true;

        public string GetNazwaBazy()
        {
            return Glowny.GetNazwaBazy();
        }

        public DateTime GetDataImportu()
        {
            return Glowny.GetDataImportu();
        }
        
        /// <summary>
        /// Dispatches on the postal export method. Each branch converts Zlaczony with its own
        /// settings source: some use static Odczytaj calls, others named files in
        /// bazaUstawienPlikowych. Any other method throws.
        /// </summary>
        public PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyPoczty, KontoPocztyPolskiej konto)
        {
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return DokumentDoPrzesylkaBiznesowaKonwerter.Go(Zlaczony, UstawieniaDokumentSnDoBiznesowa.Odczytaj(), punktyPoczty, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return DokumentSnDoPrzesylkaPoleconaKonwerter.Go(Zlaczony, UstawieniaDokumentSnDoPolecona.Odczytaj(), false);
            }
            // Uses the same converter as the registered priority branch; the last argument true
            // selects the foreign variant.
            if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                return DokumentSnDoPrzesylkaPoleconaKonwerter.Go(Zlaczony, UstawieniaDokumentSnDoPolecona.Odczytaj(), true);
            }
            // Both unregistered domestic methods share one converter and one settings file. The
            // priority variant only differs by setting premium to true.
            if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                var premium = metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa;
                var ustawienia = bazaUstawienPlikowych.ZPliku<DokumentSnDoNierejestrowanaKrajowaUstawienia>(DokumentSnDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
                return DokumentSnDoNierejestrowanaKrajowaKonwerter.Go(Zlaczony, ustawienia, premium);
            }
            if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoUslugaKurierska>("subiekt_nexo_poczta_usl_kurierska_ustawienia.xml");
                return DokumentSnDoUslugaKurierska.Go(Zlaczony, ustawienia, punktyPoczty, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<DokumentSnDoValroviaKurier2021Ustawienia>(DokumentSnDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
                return DokumentSnDoValroviaKurier2021.Go(Zlaczony, ustawienia, punktyPoczty, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<DokumentSnDoPrzesylkaPaletowaUstawienia>(DokumentSnDoPrzesylkaPaletowaUstawienia.NAZWA_PLIKU);
                return DokumentSnDoPrzesylkaPaletowa.Konwertuj(Zlaczony, ustawienia, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona)
            {
                return DokumentSnDoFirmowaPolecona.Go(Zlaczony, UstawieniaDokumentSnDoFirmowaPolecona.Odczytaj());
            }
            if (metoda == MetodaEksportuEnum.PocztaPaczkaMini)
            {
                return DokumentDoPaczkaMini.Konwertuj(Zlaczony);
            }

            throw new Exception("Funkcja nie jest dostępna");
        }
        /// <summary>
        /// Shared label pattern: convert Zlaczony, stamp the label with Glowny's source data,
        /// import date and account, then attach the additional documents as linked sources so every
        /// merged document stays tied to the one label. The metoda and bazaUstawienPlikowych
        /// arguments are not read here.
        /// </summary>
        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            var dokument = DokumentDoListFedExKonwerter.Konwertruj(Zlaczony, UstawieniaDokumentSnDoFedEx.Odczytaj(), konto);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
            dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return dokument;
        }
        /// <summary>
        /// Same pattern, but the account passed when stamping source data is null, and metoda is
        /// not read.
        /// </summary>
        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy)
        {
            var dokument = SubiektNexoDoInpostKurier.Konwertuj(Zlaczony, SubiektNexoDoInpostKurierUstawienia.Odczytaj(), daneNadawacy);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), null);
            dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return dokument;
        }
        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }
        /// <summary>
        /// Uses static settings and the sender account. The method, file settings and Allegro
        /// account lookup are not read.
        /// </summary>
        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            var dokument = SubiektNexoDoPaczkomaty.Konwertuj(Zlaczony, SubiektNexoDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), daneNadawcy);
            dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return dokument;
        }
        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }
        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListRhenus GetListRhenus()
        {
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Same pattern as the FedEx label. The import date is taken from Glowny directly, which is
        /// what GetDataImportu returns as well.
        /// </summary>
        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            var dokument = SubiektNexoDoDhl.Konwertuj(Zlaczony, SubiektNexoDoDhlUstawienia.Odczytaj(), konto);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
            dokument.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return dokument;
        }

        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }
        /// <summary>
        /// Same label pattern, with Omnisell settings and account.
        /// </summary>
        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            var dokument = SubiektNexoDoOmnisell.Konwertuj(Zlaczony, SubiektNexoDoOmnisellUstawienia.Odczytaj(), konto);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
            dokument.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return dokument;
        }
        /// <summary>
        /// Only MetodaEksportuEnum.Ups is handled. Any other method throws with this object's text
        /// and the method in the message.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.Ups)
            {
                var dokument = SubiektNexoDoUps.Konwertuj(Zlaczony, SubiektNexoDoUpsUstawienia.Odczytaj(), konto);
                dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
                dokument.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
                return dokument;
            }

            throw new Exception($"Funkcja konwersji z {ToString()} do: {metoda} nie jest dostępna");
        }
        /// <summary>
        /// The export method is passed to the converter, so this one path covers every Apaczka
        /// method.
        /// </summary>
        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            var dokument = SubiektNexoDoApaczka.Go(Zlaczony, SubiektNexoDoApaczkaUstawienia.Odczytaj(), konto, metoda);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
            dokument.DodatkowoPowiazaneRekordyZrodla = this.GetZrodlaDodatkowychDokumentow();
            return dokument;
        }
        /// <summary>
        /// Resolves a notification placeholder token to text from the shipment record on Zlaczony;
        /// unknown tokens give an empty string. Most cases read Nadanie without a null check, so
        /// SetNadanie must run before them.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]":
                    return Zlaczony.Nadanie.NumerListu;
                case "[$#LIST_DATA_WYDANIA#$]":
                    // Dates are formatted as year-month-day with dashes.
                    return Zlaczony.Nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
                case "[$#LIST_DATA_EKSPORTU#$]":
                    return Zlaczony.Nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return Zlaczony.Nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return Zlaczony.Nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return Zlaczony.Nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return Zlaczony.Nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    return StringUtils.GetUlicaZNumerem(Zlaczony.Nadanie.UlicaOdbiorcy, Zlaczony.Nadanie.NumerDomuOdbiorcy, Zlaczony.Nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return Zlaczony.Nadanie.EmailOdbiorcy;
                case "[$#LIST_TELEFON_ODBIORCY#$]":
                    return Zlaczony.Nadanie.TelefonOdbiorcy;
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // Returns the method's display name meant for email notifications, not the
                    // enum name.
                    return MetodyEksportu.Instance.GetMetoda(Zlaczony.Nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]":
                    // Uses the merged number, so the message lists every document in the group
                    // separated by ';'.
                    return Zlaczony.NumerWewnetrznyPelny;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    return Zlaczony.Nadanie.GetLinkTrackingu();
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    return Zlaczony.Nadanie.LiczbaPaczek.ToString();
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    // This token and the next are the only ones that tolerate a missing record,
                    // falling back to "0" and an empty string. Invariant culture keeps a dot
                    // separator, so 12.5 gives "12.5" rather than "12,5".
                    return (Zlaczony.Nadanie?.KwotaPobrania.ToString(CultureInfo.InvariantCulture)) ?? "0";
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]":
                    return Zlaczony.Nadanie?.AdresPunktuOdbioru ?? string.Empty;

            }

            return "";
        }

        /// <summary>
        /// Describes the shipment record, not a document: Id and Numer come from Nadanie and
        /// Pochodzenie is SubiektNexo. The akcja argument is not read.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego
            {
                MetodaEksportu = Zlaczony.Nadanie.MetodaEksportu,
                KwotaPobrania = Zlaczony.Nadanie.KwotaPobrania,
                IdObiektu = Zlaczony.Nadanie.ID.ToString(),
                Rodzaj = RodzajObiektu.List,
                Numer = Zlaczony.Nadanie.NumerListu,
                Pochodzenie = GetZrodlo(),
                KodKrajuOdbiorcy = Zlaczony.Nadanie.KodKrajuOdbiorcy
            };
        }

        /// <summary>
        /// Describes Glowny as the source document, including the name of the database it was read
        /// from.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return new DaneZrodla
            {
                Id = Glowny.ID.ToString(),
                Rodzaj = GetZrodlo(),
                Numer = Glowny.NumerWewnetrznyPelny,
                NazwaBazy = this.Glowny.NazwaBazyDanych
            };
        }

        /// <summary>
        /// Both shipment views are read from Zlaczony, where SetNadanie stores the record.
        /// </summary>
        public RekordHistorii GetNadanie()
        {
            return Zlaczony.Nadanie;
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return Zlaczony.DaneNadania;
        }

        /// <summary>
        /// Writes the record to Zlaczony, Glowny and every additional document, so it is reachable
        /// from each source document and not only from the merged clone.
        /// </summary>
        public void SetNadanie(RekordHistorii nadanie)
        {
            Zlaczony.SetNadanie(nadanie);
            Glowny.SetNadanie(nadanie);
            foreach (var dokumentSubiektNexo in Dodatkowe)
            {
                dokumentSubiektNexo.SetNadanie(nadanie);
            }
        }

        /// <summary>
        /// Builds the short text shown when choosing an export method: merged number, merged notes
        /// and shipping address. A null address adds an empty line, since
        /// StringBuilder.AppendLine(null) appends only the line break.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            var str = new StringBuilder();
            str.AppendLine("Dokument: " + Zlaczony.NumerWewnetrznyPelny);
            str.AppendLine(Zlaczony.Uwagi);
            str.AppendLine(Zlaczony.AdresDoWysylki?.GetString());
            return str.ToString();
        }

        /// <summary>
        /// Account condition checks are not supported here; always throws.
        /// </summary>
        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// No Allegro account is tied to a merged group; always throws.
        /// </summary>
        public string GetIdKontaAllegro()
        {
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Not supported for merged documents; always throws.
        /// </summary>
        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Reads DhlParcelShop settings from their named file rather than a static reader; metoda
        /// is not read.
        /// </summary>
        public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            var ustawienia = bazaUstawien.ZPliku<SubiektNexoDoDhlParcelShopUstawienia>(SubiektNexoDoDhlParcelShopUstawienia.NAZWA_PLIKU);
            var dokument = SubiektNexoDoDhlParcelShop.Konwertuj(Zlaczony, ustawienia, konto);
            dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
            dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
            return dokument;
        }

        /// <summary>
        /// Courier and Paczkomaty methods use their own converters with static settings. The three
        /// Allegro methods share one converter that receives the method and file settings. Anything
        /// else throws. kontaAllegro and wyborOperatora are not read.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
            {
                var dokument = SubiektNexoDoInPostKurierShipx.Konwertuj(Zlaczony, SubiektNexoDoInpostKurierUstawienia.Odczytaj(), konto);
                dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
                dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                return dokument;
            }

            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {
                var dokument = SubiektNexoDoPaczkomatyShipx.Konwertuj(Zlaczony, SubiektNexoDoPaczkomatyUstawienia.Odczytaj(), konto);
                dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
                dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                return dokument;
            }

            switch (metoda)
            {
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                {
                    var ustawienia = bazaUstawien.ZPliku<SubiektNexoDoAllegroInPostUstawienia>(SubiektNexoDoAllegroInPostUstawienia.NAZWA_PLIKU);
                    var dokument = SubiektNexoDoAllegroInPostShipx.Konwertuj(Zlaczony, konto, ustawienia, metoda);
                    dokument.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), Glowny.GetDataImportu(), konto);
                    dokument.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dokument;
                }
                default:

                    throw new Exception("Funkcja nie jest dostępna");


            }
        }

        /// <summary>
        /// Generic label factory for carriers without a dedicated method. Each case casts konto to
        /// its carrier's account type, so an account of another type raises InvalidCastException.
        /// Every case ends with the same stamping as the dedicated methods.
        /// </summary>
        public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.DPD:
                    {
                        var ustawienia = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListAllegroDpd>(UstawieniaDokumentSnDoListAllegroDpd.NAZWA_PLIKU);
                        var dok = DokumentSnDoListDPD.Konwertuj(Zlaczony, ustawienia, (KontoDPD)konto);
                        dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                        // Only this case sets MetodaEksportu on the label after conversion.
                        dok.MetodaEksportu = MetodaEksportuEnum.DPD;
                        dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                        return dok;
                    }
                case MetodaEksportuEnum.AllegroDpd:
                    {
                        var ustawienia = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListDPD>(UstawieniaDokumentSnDoListDPD.NAZWA_PLIKU);
                        var dok = DokumentSnDoListDPD.Konwertuj(Zlaczony, ustawienia, (KontoDPD)konto);
                        dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                        dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                        return dok;
                    }
                case MetodaEksportuEnum.Pekaes:
                {
                    var ustawienia = bazaUstawien.ZPliku<SubiektNexoDoPekaesUstawienia>("subiekt_nexo_pekaes_ustawienia.xml");
                    var dok = SubiektNexoDoPekaes.Konwertuj(Zlaczony, ustawienia, (KontoPekaes)konto);
                    dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                    dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dok;
                }
                    
                case MetodaEksportuEnum.DpdPickUp:
                    {
                        var ustawienia = bazaUstawien.ZPliku<UstawieniaDokumentSnDoListDpdPickup>(UstawieniaDokumentSnDoListDpdPickup.NAZWA_PLIKU);
                        var dok = DokumentSnDoListDpdPickup.Konwertuj(Zlaczony, ustawienia, (KontoDPD)konto);
                        dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                        dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                        return dok;
                    }
                    
                case MetodaEksportuEnum.Dsv:
                    {
                        // Settings come from the settings store for this workstation. When nothing
                        // is stored, the converter gets a new default settings object.
                        var ustawienia = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoDsv)?.Dekoduj<SubiektNexoDoDsvUstawienia>() ?? new SubiektNexoDoDsvUstawienia();
                        var dok = SubiektNexoDoDsv.Konwertuj(Zlaczony, ustawienia, (KontoDsv)konto);
                        dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                        dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                        return dok;
                    }
                    
                case MetodaEksportuEnum.Gls:
                case MetodaEksportuEnum.GlsPlShopDelivery:
                {
                    // Both GLS methods share one converter, and both the settings read and the
                    // conversion take the method.
                    var ustawienia = SubiektNexoDoGlsUstawieniaOdczyt.Get(bazaUstawien, metoda);
                    var dok = SubiektNexoDoGls.Konwertuj(Zlaczony, ustawienia, (KontoGls)konto, metoda);
                    dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                    dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dok;
                }
                    
                case MetodaEksportuEnum.GlsDe:
                {
                    var ustawienia = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoGlsDe)?.Dekoduj<SubiektNexoDoGlsDeUstawienia>() ?? new SubiektNexoDoGlsDeUstawienia();
                    // GLS DE also needs print settings, read from a file separately from the
                    // stored conversion settings.
                    var ustDruku = bazaUstawien.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
                    var dok = SubiektNexoDoGlsDe.Get(Zlaczony, ustawienia, (KontoGlsDe)konto, ustDruku);
                    dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                    dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dok;
                }
                    
                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                {
                    var ustawienia = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoSwiatPrzesylek)?.Dekoduj<SubiektNexoDoSwiatPrzesylekUstawienia>() ?? new SubiektNexoDoSwiatPrzesylekUstawienia();
                    var dok = SubiektNexoDoSwiatPrzesylek.Konwertuj(Zlaczony, ustawienia, metoda, (KontoSwiatPrzesylek)konto);
                    dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                    dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dok;
                }
                case MetodaEksportuEnum.Polkurier:
                {
                    // Polkurier needs the account's carriers and the delivery mappings before
                    // asking the user which carrier to use. Either list missing or empty stops
                    // with a KomunikatException carrying a user-facing message.
                    var kontoTyp = (KontoPolkurier)konto;
                    if ((kontoTyp.DostepniPrzewoznicy == null) || (!kontoTyp.DostepniPrzewoznicy.Any()))
                    {
                        throw new KomunikatException("W koncie POLKURIER: " + kontoTyp.Nazwa + ", które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych przewoźników.");
                    }
                    kontoTyp.GetPrzewoznicy();

                    var ustWyboruMetody = bazaUstawien.ZPliku<SubiektNexoDoPolkurierWyborUslugiUstawienia>(SubiektNexoDoPolkurierWyborUslugiUstawienia.NAZWA_PLIKU);
                    
                    if ((ustWyboruMetody.Mapowania == null) || (!ustWyboruMetody.Mapowania.Any()))
                    {
                        // The attribute text read from Zlaczony by SposobDostawy is the key the
                        // selection window matches against the mappings.
                        throw new KomunikatException("W ustawieniach przetwarzania dokumentu na list POLKURIERnie masz zdefiniowanych żadnych mapowań pozwalających na wybór przewoźnika Polkurier.");
                    }var atrybut = new AtrybutySubiektNexoService().GetTekst(Zlaczony, ustWyboruMetody.SposobDostawy);


                    // Opens a selection window, so this branch needs a user interface and waits
                    // for the user's choice.
                    var wyborMetodyView = new WyborKodNazwaDoListu(WindowServiceFactory.DlaFormularzaListu());
                    var przewoznikWybrany = wyborMetodyView.Wybierz(atrybut, ustWyboruMetody.Mapowania, kontoTyp.GetPrzewoznicy(), "konto dostępowe POLKURIER " + kontoTyp.Nazwa, "POLKURIER");

                    // Each chosen carrier code has its own settings file, which then drives the
                    // conversion.
                    var plikUstawien = NazwaPlikuUstawienPolkurierSubiektNexo.Get(przewoznikWybrany.Kod);

                    var ustProcesuListu = bazaUstawien.ZPliku<SubiektNexoDoPolkurierUstawienia>(plikUstawien);

                    var konwerter = new SubiektNexoDoPolkurier();
                    var dok = konwerter.Get(Zlaczony, ustProcesuListu, kontoTyp, przewoznikWybrany);
                    dok.ZapiszDaneZrodla(Glowny.GetDaneZrodla(), GetDataImportu(), konto);
                    dok.DodatkowoPowiazaneRekordyZrodla = GetZrodlaDodatkowychDokumentow();
                    return dok;
                }

            }

            // Reached by any method that has no case in the switch above.
            throw new Exception("Funkcja nie jest dostępna");
        }

        /// <summary>
        /// Listeners are excluded from serialization so serializing this object does not try to
        /// include subscribed objects.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one listener is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
