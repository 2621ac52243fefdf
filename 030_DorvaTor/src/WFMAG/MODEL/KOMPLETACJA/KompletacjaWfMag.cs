/*
 * Runs an interactive completion session for one document through a modal window, then records its
 * start and end in the document. KompletujDokument loads the document's positions and keeps only
 * the article types enabled in the settings. It can attach thumbnails, then builds a
 * KompletacjaViewModel and shows KompletacjaView as a dialog. Before the dialog opens, the start
 * data may be written to an additional field. After the dialog closes, the view model's completion
 * flag chooses the follow-up path, which can write to the remarks and to a field. Errors in these
 * saves are shown to the user and do not stop the session; errors elsewhere are logged and
 * rethrown.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.KONWERTERY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DorvaTor.WFMAG.MODEL.KOMPLETACJA
{
    /// <summary>
    /// Holds its services and settings for its whole lifetime, and keeps the result of the last
    /// session in DaneWykonanejKompletacji.
    /// </summary>
    public class KompletacjaWfMag
    {
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly WfMagService _wfmag;
        private readonly UstawieniaKompletacjiWfMag _ustawienia;
        private IHistoriaOgolna _historiaOgolna;
        private readonly IHistoriaStanyHistoryczne _historiaStany;
        private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUprawnienia;
        /// <summary>
        /// Cleared at the start of every KompletujDokument call and set only after the dialog
        /// closes, so it stays null when a session throws.
        /// </summary>
        public DaneKompletacji DaneWykonanejKompletacji { get; private set; }

        /// <summary>
        /// Only historiaStany is checked for null here; the other dependencies are stored as given.
        /// </summary>
        public KompletacjaWfMag(IMessageBoxService messageService, IWindowService windowService, WfMagService wfmag, UstawieniaKompletacjiWfMag ustawienia, IHistoriaOgolna historiaOgolna, IKontrolaUprawnieniaUzytkownikaView kontrolaUprawnienia, IHistoriaStanyHistoryczne historiaStany)
        {
            _messageService = messageService;
            _windowService = windowService;
            _wfmag = wfmag;
            _ustawienia = ustawienia;
            _historiaOgolna = historiaOgolna;
            _kontrolaUprawnienia = kontrolaUprawnienia;
            _historiaStany = historiaStany ?? throw new ArgumentNullException(nameof(historiaStany));
        }
        /// <summary>
        /// Returns the follow-up action the user chose in the dialog. Any exception, including the
        /// one for a document with no eligible positions, is logged with the elapsed time and
        /// rethrown to the caller.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji KompletujDokument(DokumentWfMag dokument)
        {
            Loger.Instance.ZalogujInformacje($"Uruchomiono kompletację dokumentu: {dokument.Numer}");
            Benchmark licznik = new Benchmark();
            // Reset first so a failed run cannot leave the previous document's result visible to
            // callers.
            DaneWykonanejKompletacji = null;
            try
            {
                List<PozycjaDokumentuWfMag> poz = _wfmag.PobierzPozycjeDokumentu(dokument.ID, dokument.RodzajDokumentu);

                List<ZdjecieWfMag> miniatury = new List<ZdjecieWfMag>();
                if (_ustawienia.PobierajMiniaturki)
                {
                    // Distinct means each catalogue index is requested once: positions with
                    // indexes A, A, B ask for [A, B].
                    List<string> indeksy = poz.Select(x => x.IndeksKatalogowy).Distinct().ToList();
                    miniatury = _wfmag.PobierzZdjecia(indeksy, true);
                }

                List<IPozycjaDoKompletacji> pozycjeDoKompletacji = new List<IPozycjaDoKompletacji>();
                foreach (PozycjaDokumentuWfMag pozycja in poz)
                {
                    // Positions whose article type is not listed in the settings are dropped
                    // entirely, so they never appear in the window.
                    if (_ustawienia.RodzajeTowarowDoKompletacji.Contains(pozycja.RodzajArtykulu))
                    {
                        PozycjaDoKompletacji pozDoKomp = PozycjaDokumentuWfMagKonwerter.KonwertujNaPozycjeDoKompletacji(pozycja);
                        // Thumbnails are matched by catalogue number and the first match wins; a
                        // position without a photo keeps its default thumbnail value.
                        ZdjecieWfMag zdj = miniatury.FirstOrDefault(x => x.NumerKatalogowy == pozycja.IndeksKatalogowy);
                        if (zdj != null)
                        {
                            pozDoKomp.Miniatura = ImageUtils.LoadImage(zdj.Zdjecie);
                        }
                        pozycjeDoKompletacji.Add(pozDoKomp);
                    }
                }


                // An empty list after filtering ends the call with a message that carries
                // step-by-step instructions pointing to the completion settings for article types.
                if (pozycjeDoKompletacji == null || !pozycjeDoKompletacji.Any())
                {
                    List<string> instrukcja = new List<string>()
                    {
                        "1. Przejdż do WAPRO MAG -> koło zębate -> PROGRAM -> KOMPLETACJA -> OGÓLNE",
                        "2. Sprawdź, czy nie są wyłączone (odznaczone) rodzaje towarów, które znajdują się na dokumencie",
                        "3. Spróbuj ponownie",
                    };
                    throw new KomunikatZOpisemException("Brak produktów do kompletacji dla dokumentu: " + dokument.Numer, instrukcja);
                }

                // The source is bound to the document's warehouse, so the view model works against
                // stock in that warehouse.
                ZrodloKompletacjiWfMag zrodlo = new ZrodloKompletacjiWfMag(_wfmag, dokument.IdMagazynu);

                // Feature switches from AdminPrefs decide whether quantity changes, completing
                // everything, and interruption are available in the view model.
                bool ponizejZeraDostepne = AdminPrefs.Instance.FunkcjeWWersjach.WaproMagKompletacjaZmianaIlosci;
                bool kompletacjaWszystkiego = AdminPrefs.Instance.FunkcjeWWersjach.WaproMagKompletacjaWszystkiego;
                KompletacjaViewModel konteks = new KompletacjaViewModel(zrodlo, pozycjeDoKompletacji, _historiaOgolna, _historiaStany, dokument, _ustawienia.KodyAkcji, _ustawienia.AutomatycznieZamykajOkno
                    , null, null, _ustawienia.WidocznoscDanychDokumentu, AdminPrefs.Instance.GetUzytkownikaZalogowanego(), null, _messageService,
                    _ustawienia.DomyslnaAkcjaPoKompletacji, _kontrolaUprawnienia, _windowService, null, ponizejZeraDostepne, kompletacjaWszystkiego,
                    AdminPrefs.Instance.FunkcjeWWersjach.WaproMagKompletacjaPrzerwanie, false, string.Empty, new UstawieniaOknaOstrzezenia());
                KompletacjaView okno = new KompletacjaView(konteks);
                // WPF does not allow a window to be its own owner, so Owner is set only when the
                // dialog is not already the main window.
                if (Application.Current.MainWindow != okno)
                {
                    okno.Owner = Application.Current.MainWindow;
                }
                //Kroki przed wywolaniem kompletacji
                WykonajKrokiPoRozpoczeciuKompletacji(dokument, DaneKompletacji.GetDlaRozpoczecia(dokument.GetDaneZrodla()));

                // Blocks until the window closes, after which the view model holds the completion
                // flag, the end data and the chosen action.
                okno.ShowDialog();

                //Kroki po zakonczeniu kompletacji
                if (konteks.CzyZakonczonoKompletacje)
                {
                    // Only a session marked as finished by the view model writes the end state;
                    // every other close goes to the interrupted path below.
                    WykonajKrokiPoCalkowitejKompletacji(dokument, konteks.DaneZakonczenia);
                }
                else
                {
                    WykonajKrokiPoPrzerwanejjKompletacji(dokument, konteks.DaneZakonczenia, konteks.ZgrupowanePozycjeDoKompeltacji.ToList());
                }
                DaneWykonanejKompletacji = konteks.DaneZakonczenia;

                Loger.Instance.ZalogujInformacje($"Zakończono kompletację dokumentu: {dokument.Numer} - akcja: {konteks.DalszaAkcja}");
                Loger.Instance.ZalogujWydajnoscMetody(licznik.Stop());
                return konteks.DalszaAkcja;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                Loger.Instance.ZalogujWydajnoscMetody(licznik.Stop());
                throw;
            }
        }

        #region kroki po kompletacji
        /// <summary>
        /// Writes only when the setting and the feature switch are both on and the field mapped for
        /// this document type is not Brak. An empty computed value is treated as an error. Every
        /// exception is caught and displayed, so the caller always continues.
        /// </summary>
        private void WykonajKrokiPoRozpoczeciuKompletacji(DokumentWfMag dokument, DaneKompletacji daneKompletacji)
        {
            try
            {
                if (_ustawienia.ZapiszRozpoczecieWPolu && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagStanKompletacjiDoPola)
                {
                    PoleDodatkoweWfMag pole = _ustawienia.ZapiszRozpoczecieWPoluPola.GetDlaDokumentu(dokument.RodzajDokumentu);
                    if (pole != PoleDodatkoweWfMag.Brak)
                    {
                        string wartoscDoZapisania = GetWartoscDoZapisania(daneKompletacji, _ustawienia.ZapiszRozpoczecieWPoluInformacje);
                        if (string.IsNullOrWhiteSpace(wartoscDoZapisania))
                        {
                            throw new Exception("Wartość do zapisania w polu dodatkowym przy rozpoczęciu kompletacji jest pusta. Sprawdź ustawienia zapisu.");
                        }
                        ZapiszStanWPolach(dokument, pole, wartoscDoZapisania);
                    }
                }
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(
                    new KomunikatZOpisemException($"Nie udało się zapisać stanu kompletacji dla dokumentu: {dokument.Numer}",
                    string.Empty,
                    new List<string>()
                    {
                        "Dla zapisu w uwagach:",
                        "1. Sprawdź czy uwagi dokumentu nie są przepełnione.",
                        "Dla zapisu w polach własnych",
                        "1. Sprawdź czy pole własne nie jest przepełnione"
                    },
                    ex));
            }
        }

        /// <summary>
        /// The remarks write runs before the field write. An empty remarks value throws straight to
        /// the catch, so the field write is then skipped too. Save errors are displayed, not
        /// propagated, and the elapsed time is logged in both cases.
        /// </summary>
        private void WykonajKrokiPoCalkowitejKompletacji(DokumentWfMag dokument, DaneKompletacji daneKompletacji)
        {
            Benchmark licznik = new Benchmark();
            try
            {
                if (_ustawienia.ZapiszStanKompletacjiWUwagach)
                {
                    string wartoscDoZapisania = GetWartoscDoZapisania(daneKompletacji, _ustawienia.ZapisywaneInformacjeWUwagach);
                    if (string.IsNullOrWhiteSpace(wartoscDoZapisania))
                    {
                        throw new Exception("Nie wyznaczono wartości do zapisania w uwagach. Sprawdź ustawienia zapisu");
                    }
                    ZapiszStanWUwagach(dokument, wartoscDoZapisania);
                }
                if (_ustawienia.ZapiszZakonczenieWPolu && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagStanKompletacjiDoPola)
                {
                    // The field is chosen per document type; Brak means no field is configured for
                    // this type, and the step is then silently skipped.
                    PoleDodatkoweWfMag pole = _ustawienia.ZapiszZakonczenieWPoluPolau.GetDlaDokumentu(dokument.RodzajDokumentu);
                    if (pole != PoleDodatkoweWfMag.Brak)
                    {
                        string wartoscDoZapisania = GetWartoscDoZapisania(daneKompletacji, _ustawienia.ZapiszZakonczenieWPoluInformacje);
                        if (string.IsNullOrWhiteSpace(wartoscDoZapisania))
                        {
                            throw new Exception("Brak wartości do zapisania w polu dodatkowym po zakończeniu kompletacji. Sprawdź ustawienia zapisu.");
                        }
                        ZapiszStanWPolach(dokument, pole, wartoscDoZapisania);
                    }
                }
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(
                     new KomunikatZOpisemException($"Nie udało się zapisać stanu kompletacji dla dokumentu: {dokument.Numer}",
                     string.Empty,
                     new List<string>()
                         {
                        "Dla zapisu w uwagach:",
                        "1. Sprawdź czy uwagi dokumentu nie są przepełnione.",
                        "Dla zapisu w polach własnych",
                        "1. Sprawdź czy pole własne nie jest przepełnione"
                         },
                     ex));
            }
            Loger.Instance.ZalogujWydajnoscMetody(licznik.Stop());
        }

        /// <summary>
        /// Builds the core text from the session data according to the flags for start date, time,
        /// user and workstation, then puts the configured prefix in front. For example, prefix "X-"
        /// and core "abc" give "X-abc". When nobody is logged in, the user name is passed as an
        /// empty string.
        /// </summary>
        private string GetWartoscDoZapisania(DaneKompletacji daneKompletacji, UstawieniaZapisuDanychKompletacjiWfMag ustawienia)
        {
            string rdzen = daneKompletacji.PrzygotujWartoscDoZapisu(
                ustawienia.ZapiszDateRozpoczecia,
                ustawienia.ZapiszCzas,
                ustawienia.ZapiszUzytkownika,
                AdminPrefs.Instance.ZalogowanyUzytkownik?.DaneUzytkownika?.GetImieINazwisko() ?? string.Empty,
                ustawienia.ZapiszStanowiskoPracy,
                AdminPrefs.Instance.GetNazwaStanowiskaPracy());

            return ustawienia.Prefix + rdzen;
        }

        /// <summary>
        /// Measures the elapsed time and logs it only when method-performance logging is turned on.
        /// </summary>
        private void WykonajKrokiPoPrzerwanejjKompletacji(DokumentWfMag dokument, DaneKompletacji daneKompletacji, List<IZgrupowanaPozycjaKompletacji> grupyPozycji)
        {
            Benchmark licznik = new Benchmark();
            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(licznik.Stop());
        }

        private string ListujBraki(List<IZgrupowanaPozycjaKompletacji> grupyPozycji)
        {
            if (!grupyPozycji?.Any() ?? true)
            {
                return string.Empty;
            }
            IEnumerable<IGrouping<string, IZgrupowanaPozycjaKompletacji>> listag = grupyPozycji.GroupBy(x => x.Symbol);
            string braki = string.Empty;
            foreach (IGrouping<string, IZgrupowanaPozycjaKompletacji> item in listag)
            {
                string wartoscIlosci = StringUtilsStd.PrzygotujWartoscBezer(item.Sum(x => x.IloscPozostalaTowarow));
                braki += $"[{wartoscIlosci}x{item.Key}]";
            }
            return braki;
        }

        /// <summary>
        /// Adds "KOMP: " in front of the value. When the document already has non-blank remarks, it
        /// also adds a leading newline, so remarks "abc" and value "X" lead to an entry sent as
        /// newline + "KOMP: X". Because the newline is part of the value, the new entry starts on
        /// its own line.
        /// </summary>
        private void ZapiszStanWUwagach(DokumentWfMag dokument, string wartoscDoZapisania)
        {
            try
            {
                wartoscDoZapisania = "KOMP: " + wartoscDoZapisania;
                if (!string.IsNullOrWhiteSpace(dokument.Uwagi))
                {
                    wartoscDoZapisania = Environment.NewLine + wartoscDoZapisania;
                }

                // A false result from the service is reported in a message box. Exceptions are
                // logged and displayed with the value that was being saved, and never rethrown.
                if (!_wfmag.ZapiszWartoscWUwagach(wartoscDoZapisania, dokument.GetReferencja()))
                {
                    _messageService.Show("Nie udało się wstawić stanu kompletacji " + wartoscDoZapisania + " do dokumentu " + dokument.Numer, "Zapis stanu kompletacji", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(
                   new KomunikatZOpisemException($"Przy próbie zapisu stanu kompletacji do uwag dokumentu {dokument.Numer} wystąpiły błędy: {ex.Message}{Environment.NewLine}{wartoscDoZapisania}", ex));
            }
        }

        /// <summary>
        /// Saves through the document reference's type and ID. A Brak field throws into this
        /// method's own catch, so it ends as a logged and displayed error rather than reaching the
        /// caller.
        /// </summary>
        private void ZapiszStanWPolach(DokumentWfMag dokument, PoleDodatkoweWfMag pole, string wartoscDoZapisania)
        {
            try
            {
                if (pole == PoleDodatkoweWfMag.Brak)
                {
                    throw new Exception($"Brak podanego pola w którym ma być zapisana informacja dla dokumentu: {dokument.RodzajDokumentu}");
                }
                ReferencjaDokumentuWfMag refer = dokument.GetReferencja();
                // A false result is shown to the user in a message box, the same way as for the
                // remarks.
                if (!_wfmag.ZapiszWartoscPoluDodatkowym(refer.Rodzaj, refer.IdDokumentu, pole, wartoscDoZapisania, true))
                {
                    _messageService.Show("Nie udało się wstawić stanu kompletacji " + wartoscDoZapisania + " do dokumentu " + dokument.Numer, "Zapis stanu kompletacji", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(
                    new KomunikatZOpisemException($"Przy próbie zapisu stanu kompletacji do uwag dokumentu {dokument.Numer} wystąpiły błędy: {ex.Message}{Environment.NewLine}{wartoscDoZapisania}", ex));
            }
        }
        #endregion

    }
}
