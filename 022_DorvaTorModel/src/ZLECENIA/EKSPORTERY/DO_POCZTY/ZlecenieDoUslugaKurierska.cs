/*
 * Builds a courier-service shipment object for the postal carrier from a full order, with every
 * choice taken from a settings object that users edit and that is stored in a settings file. Go
 * fills in the delivery options, mass, cash-on-delivery, insurance, declared value, content and
 * description texts, the address and a fresh guid. Each derived amount or text comes from a
 * private helper that reads the same order and settings. The value and COD amounts are multiplied
 * by 100 and truncated to int, while insurance stays a decimal. The settings class is loaded with
 * Odczytaj, falls back to constructor defaults, and raises a change notification per property.
 */
using Newtonsoft.Json;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    internal static class ZlecenieDoUslugaKurierska
    {
        /// <summary>
        /// Each call builds and returns a new object, and nothing is cached, so two calls for one
        /// order give two objects whose guid differs. The fields do not depend on each other,
        /// except that the COD block and the insurance helper both read KwotaPobrania.
        /// </summary>
        internal static UslugaKurierskaType Go(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            var UslugaKurierska = new UslugaKurierskaType();

            UslugaKurierska.doreczenie = new DoreczenieUslugaKurierskaType();
            UslugaKurierska.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            UslugaKurierska.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            UslugaKurierska.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            UslugaKurierska.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczenieWGodzinachOd20Do7;
            // masaSpecified is set true first, so only the NieWstawiajMasy branch can clear it. If
            // none of the three mass flags is set, masaSpecified stays true and masa keeps
            // whatever value the new object was created with.
            UslugaKurierska.masaSpecified = true;
            // The mass flags are checked in priority order: mass from the positions wins over the
            // default mass, which wins over leaving mass out. Setting several flags at once
            // therefore acts like the first one that is set. The constructor defaults turn on the
            // positions path.
            if (set.WstawmaseZPozycji)
            {
                // Sums the item weights, multiplies by 1000 and truncates to int; weights 1.2 and
                // 0.3555 sum to 1.5555, then 1555.5, then 1555. An empty position list sums to 0,
                // so masa is 0 and still marked as specified.
                UslugaKurierska.masa = (int)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000);
            }
            else
            if (set.WstawiajMaseDomyslna)
            {
                // The default weight is an int copied unchanged, without the 1000 scaling used for
                // positions, so it must already be in the unit that masa expects.
                UslugaKurierska.masa = set.DomyslnaWagaPaczki;
            }
            else
            if (set.NieWstawiajMasy)
            {
                UslugaKurierska.masaSpecified = false;
            }
            UslugaKurierska.ostroznie = set.ZaznaczajOstroznie;
            // COD is attached only when the amount is strictly positive; zero or a negative amount
            // leaves pobranie null, so no COD block is sent.
            if (zlecenie.KwotaPobrania > 0)
            {
                UslugaKurierska.pobranie = new PobranieType();
                // Multiplied by 100 and truncated: 123.456 becomes 12345.6 and then 12345.
                UslugaKurierska.pobranie.kwotaPobrania = (int)(zlecenie.KwotaPobrania * 100);
                // Only plain spaces are stripped from the account number, so "12 3456" becomes
                // "123456"; tabs or dashes stay. A null or blank setting gives an empty string
                // rather than null.
                UslugaKurierska.pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego.Replace(" ", "") : string.Empty;
                // The collection method is always bank account, whatever the settings say.
                UslugaKurierska.pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                UslugaKurierska.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                UslugaKurierska.pobranie.tytulem = GetTytulPobrania(zlecenie, set);
            }
            else
            {
                UslugaKurierska.pobranie = null;
            }
            UslugaKurierska.ponadgabaryt = set.ZaznaczajPonadGabaryt;
            UslugaKurierska.termin = set.DomyslnyTermin;
            // The insurance amount is computed whether or not there is COD, and a result of zero
            // or less leaves ubezpieczenie null. The amount is assigned as a decimal without
            // scaling, unlike wartosc and kwotaPobrania.
            var kwotaUbezpieczenia = GetkwotaUbezpieczenia(zlecenie, set);
            if (kwotaUbezpieczenia > 0)
            {
                UslugaKurierska.ubezpieczenie = new UbezpieczenieType();
                UslugaKurierska.ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
                UslugaKurierska.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                UslugaKurierska.ubezpieczenie = null;
            }

            UslugaKurierska.wartosc = GetWartosc(zlecenie, set);
            UslugaKurierska.zawartosc = GetZawartosc(zlecenie, set);
            UslugaKurierska.opis = GetOpis(zlecenie, set);
            // The address conversion is shared with the registered foreign letter converter below.
            UslugaKurierska.adres = KonwerteryPocztyCommon.GetAdres(zlecenie);
            // A new random guid is made on every call, so rebuilding the same order never reuses
            // an earlier value.
            UslugaKurierska.guid = Guid.NewGuid().ToString();
            return UslugaKurierska;
        }

        /// <summary>
        /// Takes a base amount, either the sum of the gross item prices or the fixed default, then,
        /// if the flag is on, raises it to the COD amount. With prices 30 and 50 (sum 80), COD 120
        /// and the flag on, the result is 120; with the flag off it stays 80.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            decimal result;
            result = 0;
            if (set.UbezpieczenieZWartosci)
            {
                result = zlecenie.Pozycje.Sum(x => x.CenaBrutto);
            }
            else
            {
                result = set.DomyslnaKwotaUbezpieczenia;
            }
            // This only raises the amount and never lowers it: a COD smaller than the base leaves
            // the base unchanged.
            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania && zlecenie.KwotaPobrania > result)
            {
                result = zlecenie.KwotaPobrania;
            }

            return result;
        }

        /// <summary>
        /// Joins up to three parts with "; ": the fixed description if it is not blank, then the
        /// full number and the external number, each when its flag is on. The order numbers are
        /// added as they are, without the blank check that the fixed text gets.
        /// </summary>
        private static string GetOpis(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            List<string> lista = new List<string>();
            
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                lista.Add(set.StalyOpisZawartosci);
            }

            if (set.DodajNrPelnyPaczkiDoOpisu)
            {
                lista.Add(zlecenie.NumerPelny);
            }

            if (set.DodajNrZewnetrznyDoOpisu)
            {
                lista.Add(zlecenie.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Follows the same pattern as GetOpis but with its own flags and fixed text, and uses " ;
        /// " with spaces on both sides. As a result, the content and description texts differ in
        /// format even when their inputs are the same.
        /// </summary>
        private static string GetZawartosc(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            List<string> lista = new List<string>();
            
            if (!string.IsNullOrWhiteSpace(set.StalyZawartosc))
            {
                lista.Add(set.StalyZawartosc);
            }

            if (set.DodajNrPelnyDoZawartosci)
            {
                lista.Add(zlecenie.NumerPelny);
            }

            if (set.DodajNrZewnetrznyDoZawartosci)
            {
                lista.Add(zlecenie.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(lista, " ; ");
        }

        /// <summary>
        /// Gives the declared value in hundredths: the gross item total or the default value,
        /// optionally raised to the COD amount, then multiplied by 100 and truncated. A default of
        /// 49.999 with COD 0 gives 4999.9 and then 4999; with COD 60 and the raise flag on it gives
        /// 6000.
        /// </summary>
        private static int GetWartosc(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            decimal wartoscPaczki = 0;
            wartoscPaczki = set.WartoscZWartosci
                ? zlecenie.Pozycje.Sum(x => x.CenaBrutto)
                : set.DomyslnaWartoscPaczki;
            if (set.ZwiekszajWartoscDoKwotyPobrania && zlecenie.KwotaPobrania > wartoscPaczki)
            {
                wartoscPaczki = zlecenie.KwotaPobrania;
            }
            // The decimal-to-int cast throws OverflowException once the amount times 100 is above
            // int.MaxValue, that is, for values above about 21,474,836.47.
            return (int)(wartoscPaczki * 100);
        }

        /// <summary>
        /// Unlike the description and content helpers, the fixed title text is always added, even
        /// when it is null or blank. The full order number follows when its flag is on, and the
        /// parts are joined with "; ".
        /// </summary>
        private static string GetTytulPobrania(ZleceniePelne zlecenie, ZlecenieDoUslugaKurierskaUstawienia set)
        {
            List<string> lista = new List<string>();
            lista.Add(set.StalyTekstTytulu);
            if (set.DodajNrPelnyiDoTytulu)
            {
                lista.Add(zlecenie.NumerPelny);
            }

            return Laczenie.ZlaczStringi(lista, "; ");
        }
    }

    /// <summary>
    /// Holds every choice that Go reads. Each setter returns early when the value is unchanged, so
    /// PropertyChanged fires only on a real change. The event field is excluded from serialization,
    /// so listeners are not stored with the values.
    /// </summary>
    [Serializable]
    public class ZlecenieDoUslugaKurierskaUstawienia : INotifyPropertyChanged
    {
        private bool zaznaczajDoreczenieDoRakWlasnych;
        
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                if (zaznaczajDoreczenieDoRakWlasnych == value)
                    return;

                zaznaczajDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoRakWlasnych)));
            }
        }

        private bool zaznaczajDoreczeniePo17;
        
        public bool ZaznaczajDoreczeniePo17
        {
            get { return zaznaczajDoreczeniePo17; }
            set
            {
                if (zaznaczajDoreczeniePo17 == value)
                    return;

                zaznaczajDoreczeniePo17 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczeniePo17)));
            }
        }

        private bool zaznaczajDoreczenieW90Minut;
        
        public bool ZaznaczajDoreczenieW90Minut
        {
            get { return zaznaczajDoreczenieW90Minut; }
            set
            {
                if (zaznaczajDoreczenieW90Minut == value)
                    return;

                zaznaczajDoreczenieW90Minut = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieW90Minut)));
            }
        }

        private bool zaznaczajDoreczenieWGodzinachOd20Do7;
        
        public bool ZaznaczajDoreczenieWGodzinachOd20Do7
        {
            get { return zaznaczajDoreczenieWGodzinachOd20Do7; }
            set
            {
                if (zaznaczajDoreczenieWGodzinachOd20Do7 == value)
                    return;

                zaznaczajDoreczenieWGodzinachOd20Do7 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieWGodzinachOd20Do7)));
            }
        }

        private bool zaznaczajOstroznie;

        public bool ZaznaczajOstroznie
        {
            get { return zaznaczajOstroznie; }
            set
            {
                if (zaznaczajOstroznie == value)
                    return;

                zaznaczajOstroznie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajOstroznie)));
            }
        }

        private bool zaznaczajPonadGabaryt;

        public bool ZaznaczajPonadGabaryt
        {
            get { return zaznaczajPonadGabaryt; }
            set
            {
                if (zaznaczajPonadGabaryt == value)
                    return;

                zaznaczajPonadGabaryt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPonadGabaryt)));
            }
        }

        private bool wstawmaseZPozycji;
        
        public bool WstawmaseZPozycji
        {
            get { return wstawmaseZPozycji; }
            set
            {
                if (wstawmaseZPozycji == value)
                    return;

                wstawmaseZPozycji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawmaseZPozycji)));
            }
        }

        private bool wstawiajMaseDomyslna;
        
        public bool WstawiajMaseDomyslna
        {
            get { return wstawiajMaseDomyslna; }
            set
            {
                if (wstawiajMaseDomyslna == value)
                    return;

                wstawiajMaseDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseDomyslna)));
            }
        }

        /// <summary>
        /// Used only when WstawmaseZPozycji is false and WstawiajMaseDomyslna is true, and it is
        /// written to masa without scaling.
        /// </summary>
        private int domyslnaWagaPaczki;

        public int DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }
            set
            {
                if (domyslnaWagaPaczki == value)
                    return;

                domyslnaWagaPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki)));
            }
        }

        private bool nieWstawiajMasy;
        
        public bool NieWstawiajMasy
        {
            get { return nieWstawiajMasy; }
            set
            {
                if (nieWstawiajMasy == value)
                    return;

                nieWstawiajMasy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajMasy)));
            }
        }

        /// <summary>
        /// Used only when the order has a positive COD; spaces are removed before it is sent.
        /// </summary>
        private string numerKontaBankowego;
        
        public string NumerKontaBankowego
        {
            get { return numerKontaBankowego; }
            set
            {
                if (numerKontaBankowego == value)
                    return;

                numerKontaBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
            }
        }

        private bool sprawdzanieZawartosciPrzezOdbiorce;
        
        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (sprawdzanieZawartosciPrzezOdbiorce == value)
                    return;

                sprawdzanieZawartosciPrzezOdbiorce = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
            }
        }

        /// <summary>
        /// Always the first part of the COD title, even when empty.
        /// </summary>
        private string staly_Tekst_Tytulu;
        
        public string StalyTekstTytulu
        {
            get { return staly_Tekst_Tytulu; }
            set
            {
                if (staly_Tekst_Tytulu == value)
                    return;

                staly_Tekst_Tytulu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyTekstTytulu)));
            }
        }

        private bool dodajNrPelnyiDoTytulu;

        public bool DodajNrPelnyiDoTytulu
        {
            get { return dodajNrPelnyiDoTytulu; }
            set
            {
                if (dodajNrPelnyiDoTytulu == value)
                    return;

                dodajNrPelnyiDoTytulu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrPelnyiDoTytulu)));
            }
        }

        private TerminKurierskaType domyslnyTermin;

        public TerminKurierskaType DomyslnyTermin
        {
            get { return domyslnyTermin; }
            set
            {
                if (domyslnyTermin == value)
                    return;

                domyslnyTermin = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTermin)));
            }
        }

        private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczenia;

        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return domyslnyRodzajUbezpieczenia; }
            set
            {
                if (domyslnyRodzajUbezpieczenia == value)
                    return;

                domyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajUbezpieczenia)));
            }
        }

        private bool ubezpieczenieZWartosci;
        
        public bool UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }
            set
            {
                if (ubezpieczenieZWartosci == value)
                    return;

                ubezpieczenieZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }
        
        private bool wstawiajDomyslneUbezpieczenie;

        public bool WstawiajDomyslneUbezpieczenie
        {
            get { return wstawiajDomyslneUbezpieczenie; }
            set
            {
                if (wstawiajDomyslneUbezpieczenie == value)
                    return;

                wstawiajDomyslneUbezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslneUbezpieczenie)));
            }
        }

        /// <summary>
        /// Read only when UbezpieczenieZWartosci is false, and it is still subject to the raise to
        /// the COD amount.
        /// </summary>
        private decimal domyslnaKwotaUbezpieczenia;

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            set
            {
                if (domyslnaKwotaUbezpieczenia == value)
                    return;

                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        private bool zwiekszajUbezpieczenieDoKwotyPobrania;

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania)));
            }
        }
        
        private string stalyOpisZawartosci;

        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                if (stalyOpisZawartosci == value)
                    return;

                stalyOpisZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        private bool dodajNrPelnyPaczkiDoOpisu;

        public bool DodajNrPelnyPaczkiDoOpisu
        {
            get { return dodajNrPelnyPaczkiDoOpisu; }
            set
            {
                if (dodajNrPelnyPaczkiDoOpisu == value)
                    return;

                dodajNrPelnyPaczkiDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrPelnyPaczkiDoOpisu)));
            }
        }

        private bool dodajNrZewnetrznyDoOpisu;

        public bool DodajNrZewnetrznyDoOpisu
        {
            get { return dodajNrZewnetrznyDoOpisu; }
            set
            {
                if (dodajNrZewnetrznyDoOpisu == value)
                    return;

                dodajNrZewnetrznyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrZewnetrznyDoOpisu)));
            }
        }

        private bool wartoscZWartosci;
        
        public bool WartoscZWartosci 
        {
            get { return wartoscZWartosci; }
            set
            {
                if (wartoscZWartosci == value)
                    return;

                wartoscZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZWartosci)));
            }
        }

        private bool zwiekszajWartoscDoKwotyPobrania;

        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (zwiekszajWartoscDoKwotyPobrania == value)
                    return;

                zwiekszajWartoscDoKwotyPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
            }
        }

        private bool wartoscZDomyslnejWartosci;
        
        public bool WartoscZDomyslnejWartosci
        {
            get { return wartoscZDomyslnejWartosci; }
            set
            {
                if (wartoscZDomyslnejWartosci == value)
                    return;

                wartoscZDomyslnejWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZDomyslnejWartosci)));
            }
        }

        /// <summary>
        /// Read only when WartoscZWartosci is false; GetWartosc multiplies it by 100 after any
        /// raise to the COD amount.
        /// </summary>
        private decimal domyslnaWartoscPaczki;

        public decimal DomyslnaWartoscPaczki
        {
            get { return domyslnaWartoscPaczki; }
            set
            {
                if (domyslnaWartoscPaczki == value)
                    return;

                domyslnaWartoscPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartoscPaczki)));
            }
        }

        private string stalyZawartosc;

        public string StalyZawartosc
        {
            get { return stalyZawartosc; }
            set
            {
                if (stalyZawartosc == value)
                    return;

                stalyZawartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyZawartosc)));
            }
        }

        private bool dodajNrPelnyDoZawartosci;

        public bool DodajNrPelnyDoZawartosci
        {
            get { return dodajNrPelnyDoZawartosci; }
            set
            {
                if (dodajNrPelnyDoZawartosci == value)
                    return;

                dodajNrPelnyDoZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrPelnyDoZawartosci)));
            }
        }

        private bool dodajNrZewnetrznyDoZawartosci;

        public bool DodajNrZewnetrznyDoZawartosci
        {
            get { return dodajNrZewnetrznyDoZawartosci; }
            set
            {
                if (dodajNrZewnetrznyDoZawartosci == value)
                    return;

                dodajNrZewnetrznyDoZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNrZewnetrznyDoZawartosci)));
            }
        }
        
        /// <summary>
        /// Odczytaj and Zapisz share this file name in the settings location, so what Zapisz writes
        /// is what Odczytaj later reads.
        /// </summary>
        const string NAZWA_PLIKU = "zlecenia_poczta_usluga_kurierska_ustawienia.xml";
        
        public static ZlecenieDoUslugaKurierskaUstawienia Odczytaj()
        {
            // If the deserializer returns null, a fresh instance with the constructor defaults is
            // returned, so callers always get a non-null object.
            return Serializacja.DeSerializeObject<ZlecenieDoUslugaKurierskaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoUslugaKurierskaUstawienia();
        }

        /// <summary>
        /// The defaults are term EKSPRES24, insurance type STANDARD, mass from positions, the full
        /// number in the COD title, and both order numbers in the content and the description.
        /// These setters raise PropertyChanged, but no handler can be attached yet, so the event is
        /// null and nothing is called.
        /// </summary>
        public ZlecenieDoUslugaKurierskaUstawienia()
        {
            DomyslnyTermin = TerminKurierskaType.EKSPRES24;
            DomyslnyRodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
            DodajNrPelnyiDoTytulu = true;
            WstawmaseZPozycji = true;
            DodajNrPelnyDoZawartosci = true;
            DodajNrZewnetrznyDoZawartosci = true;
            DodajNrPelnyPaczkiDoOpisu = true;
            DodajNrZewnetrznyDoOpisu = true;
        }

        public void Zapisz()
        {
            // Writes the current property values to the shared settings file; event subscribers
            // are not written because of NonSerialized.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden backing field, which
        /// serialization would otherwise try to store.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            var tmpPropertyChanged = PropertyChanged;

            tmpPropertyChanged?.Invoke(this, eventArgs);
        }


    }
}
