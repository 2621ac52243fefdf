/*
 * Tracks a scanning session in which barcodes are turned into packages and settings, and those
 * into a chosen export method. The constructor loads snapshots of barcodes, packages and package
 * sets once, and narrows the enabled export methods to those the source mapping knows. Settings
 * are the exception: they are fetched from the store on each scan. DodajSkany appends to the
 * scanned lists and then recomputes UstawienieWyznaczone, MetodaWyznaczona and ProponowaneMetody.
 * The remove methods change the lists without recomputing, so those results refresh only on the
 * next DodajSkany.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZYGOTOWANIE_LISTU
{
    public class PrzygotowanieListu
    {
        private IBazaKodowKreskowych _bazaKodowKreskowych;
        /// <summary>
        /// Enabled methods that also appear in the source mapping; WyznaczParametryDocelowe
        /// proposes methods only from this list.
        /// </summary>
        private List<MetodaEksportu> _dostepneMetody;
        private List<KodKreskowy> _dostepneKodyKreskowe;
        private List<Opakowanie> _dostepneOpakowania;
        private List<ZbiorOpakowan> _dostepneZbioryOpakowan;

        private IBazaOpakowania _bazaOpakowan;
        private IBazaUstawien _bazaUstawien;

        private Zrodlo _zrodlo;
        private MetodyNaUstawienieDlaZrodla _mapowaniaMetodDlaZrodla;
        private IWyborUstawieniaPrzezOperatora _wyborUstawieniaPrzezOperatora;

        public PrzygotowanieListu(IBazaKodowKreskowych bazaKodowKreskowych,
            IBazaOpakowania bazaOpakowan, IBazaUstawien bazaUstawien,
            List<MetodaEksportu> wlaczoneMetodyDlaModulu,
            MetodaEksportu metodaStartowa, Zrodlo zrodlo,
            MetodyNaUstawienieDlaZrodla mapowaniaMetodDlaZrodla,
            IWyborUstawieniaPrzezOperatora wyborUstawieniaPrzezOperatora)
        {
            _bazaKodowKreskowych = bazaKodowKreskowych;
            _bazaOpakowan = bazaOpakowan;
            _bazaUstawien = bazaUstawien;
            MetodaStartowa = metodaStartowa;

            _zrodlo = zrodlo;
            _mapowaniaMetodDlaZrodla = mapowaniaMetodDlaZrodla;
            _wyborUstawieniaPrzezOperatora = wyborUstawieniaPrzezOperatora;

            // pobranie metod wlaczonych dla modulu oraz wystepujacych
            // w ustawieniach dla zrodla - szybkiego nadania
            _dostepneMetody = new List<MetodaEksportu>();
            // Keeps the order of wlaczoneMetodyDlaModulu and drops methods absent from the
            // mapping. For example, enabled A, B, C with mapping B, C, D gives B, C.
            List<MetodaEksportuEnum> mEW = _mapowaniaMetodDlaZrodla.GetmetodyZUstawieniami();
            foreach (MetodaEksportu metoda in wlaczoneMetodyDlaModulu)
            {
                if (mEW.Contains(metoda.Metoda))
                {
                    _dostepneMetody.Add(metoda);
                }
            }

            // Only barcodes of package and setting objects are loaded, so Sprawdz can return only
            // these two types.
            _dostepneKodyKreskowe = _bazaKodowKreskowych.PobierzKodyKreskowe(
                new List<TypObiektuEnum> { TypObiektuEnum.Opakowanie, TypObiektuEnum.Ustawienie });

            _dostepneOpakowania = _bazaOpakowan.GetOpakowania();

            // Ids of collective packages, whose sets are fetched in one call. When there are none,
            // the store is not queried and an empty list is used, so later set lookups find
            // nothing instead of meeting null.
            List<int> zbiorOpakowan = _dostepneOpakowania.Where(x => x.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
                .Select(x => x.IdDefinicji).ToList();
            if (zbiorOpakowan != null && zbiorOpakowan.Any())
            {
                _dostepneZbioryOpakowan = _bazaOpakowan.GetZbiorOpakowan(zbiorOpakowan);
            }
            else
            {
                _dostepneZbioryOpakowan = new List<ZbiorOpakowan>();
            }

            // MetodaWyznaczona and UstawienieWyznaczone stay null until the first DodajSkany call.
            ProponowaneMetody = new List<MetodaEksportu>(); 
            ZeskanowaneKodyKreskowe = new List<KodKreskowy>();
            ZeskanowaneOpakowania = new List<Opakowanie>();
            ZeskanowaneUstawienia = new List<Ustawienie>();
        }

        public MetodaEksportu MetodaStartowa { get; private set; }
        public MetodaEksportu MetodaWyznaczona { get; private set; }
        public List<MetodaEksportu> ProponowaneMetody { get; private set; }

        public Ustawienie UstawienieWyznaczone { get; private set; }

        public List<KodKreskowy> ZeskanowaneKodyKreskowe { get; private set; }
        public List<Opakowanie> ZeskanowaneOpakowania { get; private set; }
        public List<Ustawienie> ZeskanowaneUstawienia { get; private set; }

        /// <summary>
        /// Returns every snapshot entry whose Kod equals the text exactly (ordinal,
        /// case-sensitive). The result may be empty or hold several entries, and nothing is added
        /// to the session.
        /// </summary>
        public List<KodKreskowy> Sprawdz(string kodKreskowy)
        {
            return _dostepneKodyKreskowe.Where(x => x.Kod == kodKreskowy).ToList();
        }

        public WynikDodania DodajSkany(List<KodKreskowy> kody)
        {
            int ileOpakowan = 0;
            int ileUstawien = 0;

            foreach (KodKreskowy kod in kody)
            {
                // Every code is recorded before dispatch, so codes whose package or setting cannot
                // be found still appear in ZeskanowaneKodyKreskowe.
                ZeskanowaneKodyKreskowe.Add(kod);

                if (kod.TypObiektu == TypObiektuEnum.Opakowanie)
                {
                    int ile = DodajOpakowaniePoKodzie(kod);
                    ileOpakowan += ile;
                }
                else if (kod.TypObiektu == TypObiektuEnum.Ustawienie)
                {
                    int ile = DodajUstawieniePoKodzie(kod);
                    ileUstawien += ile;
                }
                else
                {
                    // Codes before the offending one remain added and WyznaczParametryDocelowe is
                    // skipped, so the derived results keep their previous values.
                    throw new NotImplementedException($"Brak obsługi dodawania kodu o typie: {kod.TypObiektu}");
                }
            }

            WyznaczParametryDocelowe();

            // Counts entries added, not codes: a collective package code adds one per unit in its
            // set.
            return new WynikDodania() { DodanychOpakowan = ileOpakowan, DodanychUstawien = ileUstawien };
        }

        private int DodajUstawieniePoKodzie(KodKreskowy kodKreskowy)
        {
            // Fetched from the store on each scan rather than from a snapshot; a missing setting
            // is logged and counted as 0.
            Ustawienie ustawienie = _bazaUstawien.PobierzUstawienie((int)kodKreskowy.IdObiektu);
            if (ustawienie == null)
            {
                Loger.Instance.ZalogujWaznaInformacje($"Brak ustawienia {kodKreskowy.IdObiektu} połączonego z kodem: {kodKreskowy.Kod} - ładowanie zaniechane");
                return 0;
            }

            ZeskanowaneUstawienia.Add(ustawienie);
            return 1;
        }

        private int DodajOpakowaniePoKodzie(KodKreskowy kodKreskowy)
        {
            // The barcode's object id is matched against IdDefinicji in the snapshot loaded by the
            // constructor.
            Opakowanie opakowanie = _dostepneOpakowania.FirstOrDefault(x => x.IdDefinicji == kodKreskowy.IdObiektu);
            if (opakowanie == null)
            {
                Loger.Instance.ZalogujWaznaInformacje($"Nie znaleziono opakowania do kodu '{kodKreskowy.Kod}' - {kodKreskowy.IdKodu}");
                return 0;
            }

            if (opakowanie.Rodzaj == RodzajOpakowaniaEnum.Proste)
            {
                ZeskanowaneOpakowania.Add(opakowanie);
                return 1;
            }
            else if (opakowanie.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
            {
                // The set is looked up by the same id as the collective package. The collective
                // package itself is never added, only its components.
                ZbiorOpakowan zbiorOpakowan = _dostepneZbioryOpakowan.FirstOrDefault(x => x.IdDefinicji == kodKreskowy.IdObiektu);
                if (zbiorOpakowan == null)
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Nie znaleziono zbioru opakowań dla kodu {kodKreskowy.IdRekordu} '{kodKreskowy.Kod}'");
                    return 0;
                }
                // Example: components 2 × A and 3 × B add A, A, B, B, B, and the method returns 5.
                foreach (SkladnikOpakowania skladnik in zbiorOpakowan.Skladniki)
                {
                    for (int i = 0; i < skladnik.Liczba; i++)
                    {
                        ZeskanowaneOpakowania.Add(skladnik.Opakowanie);
                    }
                }
                return zbiorOpakowan.Skladniki.Sum(x => x.Liczba);
            }
            else
            {
                throw new NotImplementedException($"Brak obslugi dodawania opakowania typu {opakowanie.Rodzaj} z kodu kreskowego {kodKreskowy.Kod}");
            }
        }

        /// <summary>
        /// Removes only the first setting with that id; an unknown id leaves the list unchanged.
        /// </summary>
        public void UsunUstawienie(int idUstawienia)
        {
            Ustawienie ustawienie = ZeskanowaneUstawienia.FirstOrDefault(x => x.IdUstawienia == idUstawienia);
            ZeskanowaneUstawienia.Remove(ustawienie);
        }

        /// <summary>
        /// Removes one occurrence only: after a set added package A three times, one call leaves
        /// two.
        /// </summary>
        public void UsunOpakowanie(int idOpakowania)
        {
            Opakowanie opakowanie = ZeskanowaneOpakowania.FirstOrDefault(x => x.IdDefinicji == idOpakowania);
            ZeskanowaneOpakowania.Remove(opakowanie);
        }

        /// <summary>
        /// Starts from no setting, no proposals and the GetBrak method. Only exactly one scanned
        /// setting changes that; with none, or with two or more, the reset values stand.
        /// </summary>
        private void WyznaczParametryDocelowe()
        {
            UstawienieWyznaczone = null;
            ProponowaneMetody = new List<MetodaEksportu>();
            MetodaWyznaczona = MetodaEksportu.GetBrak();

            if (ZeskanowaneUstawienia.Any())
            {
                if (ZeskanowaneUstawienia.Count == 1)
                {
                    Ustawienie zeskanowane = ZeskanowaneUstawienia[0];
                    UstawienieWyznaczone = zeskanowane;

                    // Methods mapped to the setting's id, limited to the available ones. For
                    // example, mapping A, B, C with A and C available gives A, C.
                    List<MetodaEksportuEnum> wyznaczoneMetody = _mapowaniaMetodDlaZrodla.GetMetodaPoId(zeskanowane.IdUstawienia)
                        .Where(x => _dostepneMetody.Any(m => m.Metoda == x)).ToList();

                    if (wyznaczoneMetody.Count == 1)
                    {
                        MetodaWyznaczona = MetodyEksportu.Instance.GetMetoda(wyznaczoneMetody[0]);
                        ProponowaneMetody.Add(MetodaWyznaczona);
                    }
                    else if (wyznaczoneMetody.Count > 1)
                    {
                        // With several candidates, the starting method wins if it is one of them:
                        // start C with candidates A, C chooses C and proposes A, C. Otherwise
                        // MetodaWyznaczona stays GetBrak and all candidates are only proposed.
                        if (wyznaczoneMetody.Contains(MetodaStartowa.Metoda))
                        {
                            MetodaWyznaczona = MetodaStartowa;
                            ProponowaneMetody = wyznaczoneMetody.Select(x => MetodyEksportu.Instance.GetMetoda(x)).ToList();
                        }
                        else
                        {
                            ProponowaneMetody = wyznaczoneMetody.Select(x => MetodyEksportu.Instance.GetMetoda(x)).ToList();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Per-call totals from DodajSkany: settings found, and package entries added, with a set
    /// counted as the sum of its component quantities.
    /// </summary>
    public class WynikDodania
    {
        public int DodanychUstawien { get; set; }
        public int DodanychOpakowan { get; set; }
    }

}
