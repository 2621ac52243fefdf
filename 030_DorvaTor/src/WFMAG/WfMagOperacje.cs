/*
 * Handles one launch of the application for a single WF-Mag document named by the call parameters,
 * either running LP preparation for it or running completion on it. It checks the WF-Mag
 * connection, narrows the fetched document types to the calling context, and demands exactly one
 * matching document. It then loads the current profile's settings, builds the services the export
 * path needs, and dispatches to WfMagStatyczne. The two private helpers split the six WfMag
 * contexts into letter and completion groups; any other context passes the document lookup but
 * reaches neither branch.
 */
using DorvaTor.COMMON;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KOMPLETACJA;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Formatting = Newtonsoft.Json.Formatting;

namespace DorvaTor.WFMAG
{
    public static class WfMagOperacje
    {
        public static void PrzygotujLpZOperacji(ParametryWywolaniaAplikacji parametry, Historia historia, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych, DorvaTor.Model.Baza.BazaDanychPP bazaDanychOrm)
        {
            // These window and message box services are created once here and reused by the
            // connection check, export, the permissions view and completion, so every dialog in
            // this run goes through the same windowService.
            IWindowService windowService = DorvaTor.View.COMMON.OKNA.WindowServiceFactory.DlaFormularzaListu();
            MessageBoxService messageBoxService = new MessageBoxService(windowService);

            // Builds its own WfMagService from Konfiguracja.Odczytaj(); a failed TestPolaczenia
            // ends the run with only an error box.
            WfMagService wfmag = new WfMagService(Konfiguracja.Odczytaj());

            if (!wfmag.TestPolaczenia())
            {
                messageBoxService.Show("Brak polączenia z bazą WF-Mag - sprawdź konfigurację", "PP2 - przygotowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            PobieraneDokumenty pobieraneDokumenty = PobieraneDokumenty.Odczytaj();

            // Narrows the document-type selection to the kind matching the context, with letter
            // and completion contexts treated alike; any other context leaves the selection as
            // read by PobieraneDokumenty.Odczytaj().
            switch (parametry.Kontekst)
            {
                case KontekstWywolania.WfMagDokHand:
                case KontekstWywolania.WfMagDokHandKompletacja:
                    pobieraneDokumenty.ZaznaczTylkoHandlowe();
                    break;
                case KontekstWywolania.WfMagDokMag:
                case KontekstWywolania.WfMagDokMagKompletacja:
                    pobieraneDokumenty.ZaznaczTylkoMagazynowe();
                    break;
                case KontekstWywolania.WfMagDokZam:
                case KontekstWywolania.WfMagDokZamKompletacja:
                    pobieraneDokumenty.ZaznaczTylkoZamowienia();
                    break;
            }

            // The dates span MinValue to MaxValue with FiltrDaty.Wszystkie and both text filters
            // are empty, so the lookup is driven by IdObiektu together with the selected document
            // types.
            List<DokumentWfMag> dokumenty = wfmag.PobierzDokumenty(pobieraneDokumenty, DorvaTor.Model.COMON.ENUMS.FiltrDaty.Wszystkie, DateTime.MinValue, DateTime.MaxValue, string.Empty, string.Empty, parametry.IdObiektu);

            // Exactly one document is required; finding none and finding more than one both end
            // with the same message naming IdObiektu.
            if (dokumenty == null || dokumenty.Count != 1)
            {
                messageBoxService.Show($"Nie znaleziono dokumentu o ID {parametry.IdObiektu} wśród wspieranych typów dokumentów", "PP2 - przygotowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var doPrzetworzenia = dokumenty[0];
            

            // All settings come from the current profile in historia and are read before the
            // branch is known, so the letter and completion paths work from the same snapshot.
            UstawieniaKompletacjiWfMag ustawieniaKompletacji = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiWfMag>(RodzajUstawienia.WfMagKompletacja);
            UstawieniaMapowaniaOperatoraPrzesylkiWfMag mapowanieOperatora = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaOperatoraPrzesylkiWfMag>(RodzajUstawienia.WfMagMapowanieOperatoraPrzesylki);
            UstawieniaMapowaniaFormyDostawyWfMag mapowanieFormyDostawyWfMag = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaFormyDostawyWfMag>(RodzajUstawienia.WfMagMapowanieFormyDostawy);
            UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag mapowaniePrzewoznikuTekstu = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag>(RodzajUstawienia.WfMagMapowanieTekstuNaPrzewoznika);
            UstawieniaPoEksporcieWfMag ustawieniaPoEksporcieWfMag = historia.PobierzUstawienieAktualnegoProfilu<UstawieniaPoEksporcieWfMag>(RodzajUstawienia.WfMagPoEksporcie);
            
            DorvaTor.Model.BIBLIOTEKA.HistoriaBiblioteki historiaBiblioteki = new DorvaTor.Model.BIBLIOTEKA.HistoriaBiblioteki(historia);
            // Library, file saving and notifications are wired together here; PowiadomieniaService
            // receives historia in several roles, plus the settings folder from Serializacja.
            DorvaTor.Model.BIBLIOTEKA.Biblioteka biblioteka = new DorvaTor.Model.BIBLIOTEKA.Biblioteka(historia.PobierzUstawienieAktualnegoProfilu<UstawieniaBiblioteki>(RodzajUstawienia.Biblioteka), historiaBiblioteki);
            ZapisywaniePliku zapisywanieplikow = new ZapisywaniePliku();

            PowiadomieniaService powiadomieniaService = new PowiadomieniaService(historia, new HistoriaPowiadomien(historia), IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(historia), historia, zapisywanieplikow, biblioteka, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));

            MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowaniaService = MapowanieRodzajuOpakowaniaFactory.Get(historia, historia);

            EksportService eksportService = new EksportService(historia, DorvaTor.COMMON.WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia), bazaDanychOrm, windowService, messageBoxService);
            // The permissions view is bound to the user logged in according to AdminPrefs, and is
            // passed to both export and completion.
            IKontrolaUprawnieniaUzytkownikaView uzytkownik = new KontrolaUprawnieniaUzytkownikaView(historia, windowService, messageBoxService, DorvaTor.Model.COMON.AdminPrefs.Instance.ZalogowanyUzytkownik);


            if (CzyKontekstPrzygotowaniaListu(parametry.Kontekst))
            {
                // A method supplied in the parameters is used directly; only
                // MetodaEksportuEnum.Brak triggers the interactive choice below.
                MetodaEksportuEnum metoda = parametry.Metoda;

                if (metoda == MetodaEksportuEnum.Brak)
                {
                    // Reads the method configuration file for the document's source module, then
                    // derives all enabled methods and those shown on the list. Both lists, the
                    // application filters and the three WF-Mag mappings feed
                    // WyznaczenieMetodyEksportu, whose prompt carries the document number.
                    var konfiguracjaMetod = bazaUstawienPlikowych.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU).GetKonfiguracjeDlaModulu(doPrzetworzenia.Zrodlo);
                    List<DorvaTor.ModelSTD.COMON.MetodaEksportu> wlaczoneMetody = DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetWlaczoneMetody(doPrzetworzenia.Zrodlo, konfiguracjaMetod);
                    List<DorvaTor.ModelSTD.COMON.MetodaEksportu> metodyNaLiscie = DorvaTor.ModelSTD.COMON.MetodyEksportu.Instance.GetWlaczoneMetodyNaLiscie(doPrzetworzenia.Zrodlo, konfiguracjaMetod);
                    FiltryAplikacji filtryAplikacji = DorvaTor.Model.COMON.FiltryAplikacji.Odczytaj();

                    metoda = WfMagStatyczne.WyznaczenieMetodyEksportu($"Wybierz metodę przygotowania listu dla dokumentu: {doPrzetworzenia.Numer}", doPrzetworzenia, filtryAplikacji, wlaczoneMetody, metodyNaLiscie, mapowanieOperatora, mapowanieFormyDostawyWfMag, mapowaniePrzewoznikuTekstu);
                }
                // Runs with the method either from the parameters or the one just chosen, together
                // with the post-export settings, the operator mapping and the completion settings.
                WfMagStatyczne.Eksportuj(doPrzetworzenia, parametry.WywolajOknoEdycji, wfmag, historia, metoda, ustawieniaPoEksporcieWfMag, messageBoxService, windowService, powiadomieniaService, eksportService, mapowanieOperatora, ustawieniaKompletacji, false, uzytkownik, bazaUstawienPlikowych);
            }
            else if(CzyKontekstKompletacji(parametry.Kontekst))
            {
                // Completion needs no export method; it uses the completion settings and the same
                // user permissions view.
                WfMagStatyczne.KompletujDokument(doPrzetworzenia, messageBoxService, windowService, wfmag, ustawieniaKompletacji, historia, uzytkownik, historia, out bool odznaczyc);
            }
        }

        /// <summary>
        /// Completion contexts are the three Kompletacja variants. None of them appears in
        /// CzyKontekstPrzygotowaniaListu, so at most one branch of PrzygotujLpZOperacji runs.
        /// </summary>
        private static bool CzyKontekstKompletacji(KontekstWywolania kontekst)
        {
            List<KontekstWywolania> dostepneKonteksty = new List<KontekstWywolania>()
            {
                KontekstWywolania.WfMagDokHandKompletacja,
                KontekstWywolania.WfMagDokZamKompletacja,
                KontekstWywolania.WfMagDokMagKompletacja
            };

            return dostepneKonteksty.Contains(kontekst);
        }

        /// <summary>
        /// Letter contexts are the three plain WfMag document contexts. A new context needs an
        /// entry here or in CzyKontekstKompletacji, plus a case in the type switch, or its document
        /// is fetched but never processed.
        /// </summary>
        private static bool CzyKontekstPrzygotowaniaListu(KontekstWywolania kontekst)
        {
            List<KontekstWywolania> dostepneKonteksty = new List<KontekstWywolania>()
            {
                KontekstWywolania.WfMagDokHand,
                KontekstWywolania.WfMagDokMag,
                KontekstWywolania.WfMagDokZam
            };

            return dostepneKonteksty.Contains(kontekst);
        }
    }
}
