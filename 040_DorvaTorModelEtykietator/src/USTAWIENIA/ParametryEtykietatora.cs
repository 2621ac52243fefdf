/*
 * Keeps the program's administrative settings: five licence key strings and the base data
 * directory. It also keeps runtime-only state: application data, built licences, the logged-in
 * user's rights and the workstation. One shared instance is created lazily through Instance, and
 * its constructor fixes the base directory and builds a UstawieniaZPliku over the settings
 * subfolder. Odczytaj loads a saved copy by file name and swaps it in as the shared instance,
 * keeping the existing UstawieniaZPliku. ZaladujLicencje builds licences from the keys,
 * OdswiezDostepneFunkcjonalnosci turns the active ones into available functions, and CzyCmdAuto
 * reads that result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.USTAWIENIA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    /// <summary>
    /// Parametry działania programu
    /// </summary>
    [Serializable]
    public sealed class ParametryEtykietatora : IUstawienieZapisywalneDoPliku,
                                                IParametryDoAutomatu, INotifyPropertyChanged
    {
        #region Publiczne pola
        /// <summary>
        /// Katalog, w którym trzymane są pliki programu
        /// </summary>
        public string KatalogInicjalny;
        /// <summary>
        /// File name passed to Ustawienia.ZPliku in Odczytaj and returned by GetNazwaPliku.
        /// </summary>
        private const string NAZWA_PLIKU = "UstawieniaAdministracyjneEtykietatora.xml";
        #endregion //Publiczne pola

        #region Publiczne właściwości
        /// <summary>
        /// Instacja singletona
        /// </summary>
        public static ParametryEtykietatora Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so concurrent first calls
                // cannot create two instances; the constructor is still public, so other instances
                // can be made outside this property.
                lock (_lock)
                {
                    if (_instancja == null)
                    {
                        _instancja = new ParametryEtykietatora();
                    }
                    return _instancja;
                }
            }
        }

        /// <summary>
        /// Klucz licencji Etykietatora
        /// </summary>
        public string KluczLicencyjnyEtykietator
        {
            // Unlike the XmlIgnore members below, the five key strings carry no exclusion
            // attribute; ZaladujLicencje turns each of them into a Licencja.
            get => _kluczLicencyjnyEtykietator;
            set => this.ZmienWartoscJesliRozna(ref _kluczLicencyjnyEtykietator, value);
        }

        /// <summary>
        /// Klucz licencji Etykietatora Kompletacja
        /// </summary>
        public string KluczLicencyjnyEtykietatorKompletacja
        {
            get => _kluczLicencyjnyEtykietatorKompletacja;
            set => this.ZmienWartoscJesliRozna(ref _kluczLicencyjnyEtykietatorKompletacja, value);
        }

        /// <summary>
        /// Klucz licencji Etykietatora CMD
        /// </summary>
        public string KluczLicencyjnyEtykietatorCmd
        {
            get => _kluczLicencyjnyEtykietatorCmd;
            set => this.ZmienWartoscJesliRozna(ref _kluczLicencyjnyEtykietatorCmd, value);
        }

        /// <summary>
        /// Klucz licencji Etykietatora AUTO
        /// </summary>
        public string KluczLicencyjnyEtykietatorCmdAuto
        {
            get => _kluczLicencyjnyEtykietatorCmdAuto;
            set => this.ZmienWartoscJesliRozna(ref _kluczLicencyjnyEtykietatorCmdAuto, value);
        }
        /// <summary>
        /// Klucz licencji Etykietatora VIEW
        /// </summary>
        public string KluczLicencyjnyEtykietatorCmdView
        {
            get => _kluczLicencyjnyEtykietatorCmdView;
            set => this.ZmienWartoscJesliRozna(ref _kluczLicencyjnyEtykietatorCmdView, value);
        }

        /// <summary>
        /// DaneAplikacji
        /// </summary>
        [XmlIgnore]
        public DaneAplikacji Aplikacja
        {
            // XmlIgnore keeps this out of XML output; ZaladujLicencje passes the current value
            // into every Licencja it builds.
            get => _aplikacja;
            set => this.ZmienWartoscJesliRozna(ref _aplikacja, value);
        }

        /// <summary>
        /// Licencje posiadane przez aplikację
        /// </summary>
        [XmlIgnore]
        public LicencjeEtykietatora Licencje
        {
            get => _licencje;
            set => this.ZmienWartoscJesliRozna(ref _licencje, value);
        }

        /// <summary>
        /// Uprawnienia zalogowanego użytkownika
        /// </summary>
        [XmlIgnore]
        public UprawnieniaUzytkownika ZalogowanyUzytkownik
        {
            // Read by GetIdZalogowanego, which falls back to 0 when this or its DaneUzytkownika is
            // null.
            get => _zalogowanyUzytkownik;
            private set => this.ZmienWartoscJesliRozna(ref _zalogowanyUzytkownik, value);
        }

        /// <summary>
        /// Stanowisko przypisane do aplikacji
        /// </summary>
        [XmlIgnore]
        private WartoscSlownika StanowiskoPracy
        {
            // Private, so outside code changes it only through SetStanowiskoPracy and reads it
            // through GetIdStanowiskaPracy and GetNazwaStanowiskaPracy.
            get => _stanowiskoPracy;
            set => this.ZmienWartoscJesliRozna(ref _stanowiskoPracy, value);
        }

        /// <summary>
        /// Static lock shared by every call to Instance, guarding creation of _instancja.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion //Publiczne właściwości

        #region Zmienne prywatne
        private string _kluczLicencyjnyEtykietator;
        private string _kluczLicencyjnyEtykietatorKompletacja;
        private string _kluczLicencyjnyEtykietatorCmd;
        private string _kluczLicencyjnyEtykietatorCmdAuto;
        private string _kluczLicencyjnyEtykietatorCmdView;

        private DaneAplikacji _aplikacja;

        private LicencjeEtykietatora _licencje;

        private UprawnieniaUzytkownika _zalogowanyUzytkownik;

        private WartoscSlownika _stanowiskoPracy;

        /// <summary>
        /// Ustawienia zapisane w pliku
        /// </summary>
        private UstawieniaZPliku _ustawienia;

        /// <summary>
        /// Instancja singletona
        /// </summary>
        private static ParametryEtykietatora _instancja;
        #endregion //Zmienne prywatne

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ParametryEtykietatora()
        {
            // Licencje is non-null from construction, so OdswiezDostepneFunkcjonalnosci can read
            // its members before ZaladujLicencje runs; its null-conditional checks treat missing
            // licences as inactive.
            Licencje = new LicencjeEtykietatora();
            
            //-- Ścieżki aplikacji
            KatalogInicjalny = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                            "RalbeZo",
                                            "PP Etykieta");

            // KatalogInicjalny must already be assigned because GetMiejsceZapisu combines it with
            // a subfolder name; for Ustawienia the result is the base directory plus USTAWIENIA.
            var katalogUstawien = GetMiejsceZapisu(MiejsceZapisu.Ustawienia);

            Ustawienia = new UstawieniaZPliku(katalogUstawien);
        }
        #endregion //Konstruktor

        #region Metody interfejsu IUstawieniazPliku
        /// <summary>
        /// katalog zapisu dla wskazanego miejsca
        /// </summary>
        /// <returns>ścieżka katalogu</returns>
        public string GetMiejsceZapisu(MiejsceZapisu miejsce)
        {
            // Each supported place maps to a path under KatalogInicjalny: Wydruki gives
            // base\WYDRUKI, Logi gives base\LOGI and Glowny gives the base itself; any other enum
            // value throws NotImplementedException.
            if (miejsce == MiejsceZapisu.Ustawienia)
            {
                return Path.Combine(KatalogInicjalny, "USTAWIENIA");
            }
            if (miejsce == MiejsceZapisu.Wydruki)
            {
                return Path.Combine(KatalogInicjalny, "WYDRUKI");
            }
            if (miejsce == MiejsceZapisu.Logi)
            {
                return Path.Combine(KatalogInicjalny, "LOGI");
            }
            if (miejsce == MiejsceZapisu.Glowny)
            {
                return KatalogInicjalny;
            }
            throw new NotImplementedException($"Brak metody ustalenia katalogu zapisu dla miejsca: {miejsce}");
        }

        /// <summary>
        /// Ustawienia zapisane w pliku
        /// </summary>
        [XmlIgnore]
        public UstawieniaZPliku Ustawienia
        {
            get => _ustawienia;
            private set => this.ZmienWartoscJesliRozna(ref _ustawienia, value);
        }

        /// <summary>
        /// Odczytanie klasy z pliku
        /// </summary>
        public void Odczytaj()
        {
            var ust = Ustawienia.ZPliku<ParametryEtykietatora>(NAZWA_PLIKU);
            // When ZPliku returns null, nothing changes.
            if (ust != null)
            {
                // Ustawienia is XmlIgnore and is not taken from the file, so the loaded object
                // receives the UstawieniaZPliku of the current shared instance; _instancja must
                // therefore already exist, which reading Instance ensures.
                ust.Ustawienia = _instancja.Ustawienia;
                // Replaces the shared instance; references obtained from Instance earlier still
                // point to the old object, including the one Odczytaj was called on.
                _instancja = ust;
            }
        }

        /// <summary>
        /// Zwraca ID uzytkownika zalogowanego w programie
        /// </summary>
        /// <returns>Id zalogowanego użytkownika</returns>
        public int GetIdZalogowanego()
        {
            // A null user or a null DaneUzytkownika both yield 0.
            return ZalogowanyUzytkownik?.DaneUzytkownika?.ID ?? 0;
        }
        /// <summary>
        ///zwraca użkotnika zalogowanego w systemie
        /// </summary>
        /// <returns></returns>
        public DaneUzytkownika GetUzytkownikaZalogowanego()
        {
            return new DaneUzytkownika();
        }

        /// <summary>
        /// zwraca ID Stanowiska pracy
        /// </summary>
        /// <returns></returns>
        public int GetIdStanowiskaPracy()
        {
            // With no workstation set, the ID is 0 here and the name is an empty string in
            // GetNazwaStanowiskaPracy.
            return StanowiskoPracy?.ID ?? 0;
        }

        /// <summary>
        /// Zwraca nazwę stanowiska pracy
        /// </summary>
        /// <returns>Nazwa stanowiska pracy</returns>
        public string GetNazwaStanowiskaPracy()
        {
            return StanowiskoPracy?.Nazwa ?? string.Empty;
        }

        /// <summary>
        /// Ustawia nowe stanowisko pracy.
        /// </summary>
        /// <param name="stanowisko">Nowe stanowisko pracy</param>
        public void SetStanowiskoPracy(WartoscSlownika stanowisko)
        {
            StanowiskoPracy = stanowisko;
        }

        /// <summary>
        /// Wykorzystanie funkcjonalności programu w wersjach, na bazie aktywnych licencji
        /// </summary>
        public void OdswiezDostepneFunkcjonalnosci()
        {
            // Only licences whose CzyAktywna is true are collected, in a fixed order; a null
            // licence counts as inactive, so with none active an empty list reaches
            // FunkcjeWWersjachProduktu.Odczytaj.
            var licencje = new List<IDaneLicencjiDoWersjonowania>();
            if (Licencje.Etykietator?.CzyAktywna ?? false)
            {
                licencje.Add(Licencje.Etykietator);
            }
            if (Licencje.EtykietatorKompletacja?.CzyAktywna ?? false)
            {
                licencje.Add(Licencje.EtykietatorKompletacja);
            }
            if (Licencje.EtykietatorCmd?.CzyAktywna ?? false)
            {
                licencje.Add(Licencje.EtykietatorCmd);
            }
            if (Licencje.EtykietatorCmdView?.CzyAktywna ?? false)
            {
                licencje.Add(Licencje.EtykietatorCmdView);
            }
            if (Licencje.EtykietatorCmdAuto?.CzyAktywna ?? false)
            {
                licencje.Add(Licencje.EtykietatorCmdAuto);
            }
            
            // Overwrites the previous result; CzyCmdAuto reads this value, so run this method
            // again after ZaladujLicencje or any licence change.
            Licencje.FunkcjeWWersjach = FunkcjeWWersjachProduktu.Odczytaj(licencje);
        }

        /// <summary>
        /// nazwa pliku z którego pobierane były dane
        /// </summary>
        /// <returns>nazwa pliku</returns>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        
        /// <summary>
        /// Tworzy licencje z kluczy podanych w ustawieniach
        /// </summary>
        public void ZaladujLicencje()
        {
            // Builds a fresh LicencjeEtykietatora instead of updating the old one, so any previous
            // FunkcjeWWersjach is not carried over until OdswiezDostepneFunkcjonalnosci runs; each
            // key is paired with the current Aplikacja.
            Licencje = new LicencjeEtykietatora();
            Licencje.Etykietator = new Licencja(KluczLicencyjnyEtykietator, Aplikacja);
            Licencje.EtykietatorKompletacja = new Licencja(KluczLicencyjnyEtykietatorKompletacja, Aplikacja);
            Licencje.EtykietatorCmd = new Licencja(KluczLicencyjnyEtykietatorCmd, Aplikacja);
            Licencje.EtykietatorCmdAuto = new Licencja(KluczLicencyjnyEtykietatorCmdAuto, Aplikacja);
            Licencje.EtykietatorCmdView = new Licencja(KluczLicencyjnyEtykietatorCmdView, Aplikacja);
        }

        public int GetIdProfilu()
        {
            // Returns 0 on every call.
            return 0;
        }

        public bool CzyCmdAuto()
        {
            // Depends on Licencje.FunkcjeWWersjach having been filled by
            // OdswiezDostepneFunkcjonalnosci for the current Licencje.
            return Licencje.FunkcjeWWersjach.EtykietatorWywolanieCmdAuto;
        }
        #endregion //Metody interfejsu IUstawieniazPliku
        
        #region INotifyPropertyChanged, implementacja

        /// <summary>
        /// The backing field is excluded from binary serialization, so subscribers are not
        /// serialized with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion //INotifyPropertyChanged, implementacja
    }
}
