/*
 * Handles the shipping steps for a Subiekt GT document inside this view model: it picks the
 * delivery address, works out the export method from the launch mode set in Filtry, saves the
 * stored label files to a folder, and writes the shipping number or tracking link back into the
 * document. The methods read settings from _set, Filtry and the steering settings, and open modal
 * dialogs whenever the user has to choose. When the user cancels the address choice, a
 * KomunikatException is thrown. Failures while saving labels or writing data back are shown to the
 * user and caught, so the caller goes on.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Changes nothing but dokument.AdresDostawy, and only when a dialog is shown and the user
        /// picks an entry. If the user closes the dialog without a choice, it throws
        /// KomunikatException, so a caller that does not catch it stops preparing the shipment.
        /// </summary>
        private static void SprawdzAdresDoreczenia(DokumentSubiektGT dokument, UstawieniaSubiektGT set)
        {
            Benchmark b = new Benchmark();
            // The null-conditional with a fallback of 0 lets this log line run even when the
            // address list is null.
            Loger.Instance.ZalogujInformacje($"Sprawdzanie adresu dla dokuemntu: {dokument.NumerPelny}, adresów: {dokument.Adresy?.Count ?? 0}");

            // When addresses are inserted in a chosen order, the method returns here with
            // AdresDostawy unchanged, and no timing is logged.
            if (set.WstawiajWWybranejKolejnosci)
                return;

            // PytajOWyborAdresu takes precedence, so PytajValrelioPierwszyAdresBledny is consulted only
            // when it is off.
            if (set.PytajOWyborAdresu)
            {
                // Only addresses with IsExist set are offered, and the dialog index points into
                // this filtered list. For example, with three addresses where the second does not
                // exist, adresy holds the first and third, and index 1 selects the third original
                // address.
                var adresy = dokument.Adresy.Where(x => x.IsExist).ToList();
                if (adresy.Count > 1)
                {
                    var vmOkno = new WyborAdresuVIEWModel(adresy.Select(x => x.GetAddressString()).ToList());
                    new WyborAdresuVIEW(vmOkno).ShowDialog();
                    if (vmOkno.CzyWybranoOdbiorce)
                        dokument.AdresDostawy = adresy[vmOkno.WybranyOdbiorca];
                    else
                        throw new KomunikatException("Anulowano przygotowanie listu");
                }
                else
                {
                    // Zero or one existing address needs no choice, so the method logs its timing
                    // and leaves the document unchanged.
                    Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
                    return;
                }
            }
            else if (set.PytajValrelioPierwszyAdresBledny)
            {
                // In this branch the dialog lists every address, filtered or not, so the chosen
                // index maps straight into dokument.Adresy.
                if (dokument.CzyPierwszyAdresBledny && dokument.Adresy.Count > 1)
                {
                    var vmOkno = new WyborAdresuVIEWModel(dokument.Adresy.Select(x => x.GetAddressString()).ToList());
                    new WyborAdresuVIEW(vmOkno).ShowDialog();
                    if (vmOkno.CzyWybranoOdbiorce)
                        dokument.AdresDostawy = dokument.Adresy[vmOkno.WybranyOdbiorca];
                    else
                        throw new KomunikatException("Anulowano przygotowanie listu");
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }

        /// <summary>
        /// Returns MetodaEksportuEnum.Brak when no method applies or the user closes a selection
        /// dialog; wiadomosc is only passed through as the dialog's message. Timing is logged only
        /// when execution reaches the end, not on the early returns.
        /// </summary>
        private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc, DokumentSubiektGT dokument)
        {
            Benchmark bench = new Benchmark();

            if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborZListy)
            {
                // In list mode the method already picked in the filters is used as it is, and a
                // missing selection becomes Brak.
                return (Filtry.SubiektGTWybranaMetodaEksportu?.Metoda) ?? MetodaEksportuEnum.Brak;
            }
            else if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborPrzyEksporcie)
            {
                //wyświetlenie i zapytanie o metodę eksportu
                WybierzMetodeEksportuViewModel vmMetody = new WybierzMetodeEksportuViewModel(DostepneMetodyEksportu.ToList(), wiadomosc);
                // The user may choose from every method in DostepneMetodyEksportu, whatever the
                // document holds.
                WybierzMetodeEksportuView okno = new WybierzMetodeEksportuView(vmMetody);
                okno.ShowDialog();

                if (vmMetody.WybranaMetodaEksportu == null)
                {
                    return MetodaEksportuEnum.Brak;
                }else return vmMetody.WybranaMetodaEksportu.Metoda;

            }
            else if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi)
            {
                // The methods come from the document type together with its custom fields, matched
                // against the custom-field steering settings.
                SterowanieEksportem sterowanie = new SterowanieEksportem(_ustawieniaSterowaniaPolami);
                List<MetodaEksportuEnum> metody = sterowanie.ZnajdzPrzypisanaMetody(dokument.TypDokumentu, dokument.PolaWlasne);
                if (metody.Any())
                {
                    // A single match is returned without asking. With several matches, the dialog
                    // lists only the matched methods, taken from MetodyEksportu.Instance.Metody.
                    if (metody.Count == 1)
                        return metody[0];

                    var vmMetodEksportu = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where(x => metody.Contains(x.Metoda)).ToList(), wiadomosc);
                    new WybierzMetodeEksportuView(vmMetodEksportu).ShowDialog();

                    if (vmMetodEksportu.WybranaMetodaEksportu == null)
                        return MetodaEksportuEnum.Brak;
                    else
                        return vmMetodEksportu.WybranaMetodaEksportu.Metoda;
                }
                else
                {
                    return MetodaEksportuEnum.Brak;
                }
            }
            else if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowaniePodtytulem)
            {
                // Each subtitle mapping whose Wartosc occurs anywhere in the subtitle adds its
                // method. ToUpper on both sides makes the check case-insensitive, so a mapping
                // value "kurier" matches a subtitle containing "KURIER".
                List<MetodaEksportuEnum> metody = new List<MetodaEksportuEnum>();
                foreach (var w in _ustawieniaSterowaniaPodtytulem.Mapowania)
                {
                    if (dokument.DokumentPodtytul.ToUpper().Contains(w.Wartosc.ToUpper()))
                        metody.Add(w.Metoda);
                }
                // No match falls through to the end of the method and returns Brak.
                if (metody.Any())
                {
                    if (metody.Count == 1)
                        return metody[0];

                    var vmMetodEksportu = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where(x => metody.Contains(x.Metoda)).ToList(), wiadomosc);
                    new WybierzMetodeEksportuView(vmMetodEksportu).ShowDialog();

                    if (vmMetodEksportu.WybranaMetodaEksportu == null)
                        return MetodaEksportuEnum.Brak;
                    else
                        return vmMetodEksportu.WybranaMetodaEksportu.Metoda;
                }
            }
            else if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowanieUwagami)
            {
                List<MetodaEksportuEnum> metody = new List<MetodaEksportuEnum>();
                // Remarks are matched the same way as the subtitle: a case-insensitive substring
                // test for each mapping.
                foreach (var w in _ustawieniaSterowaniaUwagami.Mapowania)
                {
                    if (dokument.Uwaga.ToUpper().Contains(w.Wartosc.ToUpper()))
                        metody.Add(w.Metoda);
                }

                if (metody.Any())
                {
                    // Distinct makes two mappings that point to the same method count as one, so
                    // that method is returned without a dialog.
                    metody = metody.Distinct().ToList();
                    if (metody.Count == 1)
                        return metody[0];

                    var vmMetodEksportu = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where(x => metody.Contains(x.Metoda)).ToList(), wiadomosc);
                    new WybierzMetodeEksportuView(vmMetodEksportu).ShowDialog();

                    if (vmMetodEksportu.WybranaMetodaEksportu == null)
                        return MetodaEksportuEnum.Brak;
                    else
                        return vmMetodEksportu.WybranaMetodaEksportu.Metoda;
                }
            }
            else if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowaniePozycjaKredytu)
            {
                List<MetodaEksportuEnum> metody = new List<MetodaEksportuEnum>();
                // The credit item name is tested against each credit-type mapping with the same
                // case-insensitive substring rule.
                foreach (var w in _ustawieniaSterowaniaRodzajemKredytu.Mapowania)
                {
                    if (dokument.NazwaPozycjiKredytu.ToUpper().Contains(w.Wartosc.ToUpper()))
                        metody.Add(w.Metoda);
                }
                if (metody.Any())
                {
                    if (metody.Count == 1)
                        return metody[0];

                    var vmMetodEksportu = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where(x => metody.Contains(x.Metoda)).ToList(), wiadomosc);
                    new WybierzMetodeEksportuView(vmMetodEksportu).ShowDialog();

                    if (vmMetodEksportu.WybranaMetodaEksportu == null)
                        return MetodaEksportuEnum.Brak;
                    else
                        return vmMetodEksportu.WybranaMetodaEksportu.Metoda;
                }
            }
            // Reached when the subtitle, remarks or credit modes find no match, or when the launch
            // mode matches none of the branches.
            Loger.Instance.ZalogujWydajnoscMetody(bench.Stop());
            return MetodaEksportuEnum.Brak;
        }

        /// <summary>
        /// Two switches must both be on: the user setting ZapisEtykietyPoUtworzeniu and the admin
        /// feature flag. Any exception from the save, such as a file write error, is shown through
        /// WyswietlenieBleduService and goes no further.
        /// </summary>
        private void SprawdzZapisEtykiety(RekordHistorii nadanie, DokumentSubiektGT dokument, bool numerDokumentuWNazwie, bool numerDokumentuKoncowegoWNazwie, bool numerListuWNazwie, string katalogDocelowy)
        {
            if (_set.ZapisEtykietyPoUtworzeniu == false) return;
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisEtykietyWLokalizacji == false) return;

            try
            {
                ZapisEtykiety(nadanie, dokument, numerDokumentuWNazwie, numerDokumentuKoncowegoWNazwie, numerListuWNazwie, katalogDocelowy);
            }
            catch (Exception e)
            {
                WyswietlenieBleduService.Wyswietl(e);
            }
        }

        /// <summary>
        /// Reads the labels stored in history for the shipment record and writes each one as a file
        /// in katalogDocelowy. The three flags decide which numbers go into the file name. A
        /// missing record, a missing folder or no stored labels are each reported in a message box,
        /// and nothing is written.
        /// </summary>
        private void ZapisEtykiety(RekordHistorii nadanie, DokumentSubiektGT dokument, bool numerDokumentuWNazwie, bool numerDokumentuKoncowegoWNazwie, bool numerListuWNazwie, string katalogDocelowy)
        {
            if (nadanie == null)
            {
                _messageService.Show("Dla dokumentu " + dokument.NumerPelny + " nie udało się zapisać etykiety w lokalizacji: " + katalogDocelowy, "Zapis etykiety", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            if (!Directory.Exists(katalogDocelowy))
            {
                _messageService.Show("Lokalizacja w której ma być zapisana etykieta '" + katalogDocelowy + "' nie istnieje!", "Zapis etykiety", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Labels are looked up by the history record ID, so only labels saved to the program's
            // database under this shipment can be written.
            List<ZapisanaEtykieta> etykiety = _historia.PobierzEtykietyDlaListu(nadanie.ID);
            if (etykiety == null || !etykiety.Any())
            {
                _messageService.Show("Dla listu: " + nadanie.NumerListu + " nie ma żadnej zapisanej etykiety w bazie programu. Zapis do pliku nie jest możliwy", "Zapis etykiety", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            for (int i = 0; i < etykiety.Count; i++)
            {
                // The name parts are built fresh for each label, in a fixed order: full document
                // number, final document number, shipping number, then the counter.
                List<string> nazwaPliku = new List<string>();

                if (numerDokumentuWNazwie)
                {
                    // Spaces and slashes become underscores, so a document number such as "FS
                    // 12/A" turns into "FS_12_A" and cannot be read as a subfolder path.
                    string numerDokumentuString = dokument.NumerPelny.Replace(" ", "_");
                    numerDokumentuString = numerDokumentuString.Replace("/", "_");
                    nazwaPliku.Add(numerDokumentuString);
                }
                if (numerDokumentuKoncowegoWNazwie)
                {
                    string numerDokumentuString = dokument.NumerKoncowy.Replace(" ", "_");
                    numerDokumentuString = numerDokumentuString.Replace("/", "_");
                    nazwaPliku.Add(numerDokumentuString);
                }
                if (numerListuWNazwie)
                {
                    nazwaPliku.Add(nadanie.NumerListu);
                }

                // The 1-based counter is always added, so labels of the same shipment get distinct
                // names even when every flag is off. The second of three labels gets the part
                // "2z3".
                nazwaPliku.Add($"{i + 1}z{etykiety.Count}");

                // The extension comes from each stored label's Rozszezenie, so one shipment can
                // produce files with different extensions.
                string nazwaEtykiety = Laczenie.ZlaczStringi(nazwaPliku, "_") + "." + etykiety[i].Rozszezenie;

                // File.WriteAllBytes replaces any existing file with the same name, so running
                // this again for the same shipment overwrites the earlier files.
                File.WriteAllBytes(Path.Combine(katalogDocelowy, nazwaEtykiety), etykiety[i].Zawartosc);
            }
        }

        /// <summary>
        /// Writes the shipping number into the Subiekt GT document in one place only. The targets
        /// are checked in order (remarks, then subtitle, then custom field), and the first enabled
        /// one wins. A failed write is shown as a message box. Exceptions are logged and shown in a
        /// BladViev dialog, and are not rethrown.
        /// </summary>
        private void SprawdzWsawNumerNadawczy(DokumentSubiektGT dokument, DaneNadania nadanie)
        {
            Benchmark bech = new Benchmark();
            try
            {
                if (_set.ZapisujNrLpWUwagach)
                {
                    Loger.Instance.ZalogujInformacje($"Włączone zapisywanie nr lp w uwagach");
                    // The remarks write also gets the export date and the settings that decide
                    // whether date and time are added next to the number.
                    bool odp = _subiekt.ZapiszNrLpWUwagach(nadanie.MetodaEksportu, nadanie.NumerListu, dokument.ID, dokument.NumerPelny, nadanie.DataEksportu, _set.ZapisujNrLpWUwagachZData, _set.ZapisujNrLpWUwagachZCzasem);
                    if (!odp)
                    {
                        DXMessageBox.Show("Nie udało się wstawić numeru listu " + nadanie.NumerListu + " do dokumentu " + dokument.NumerPelny, "Zapis numeru listu", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else if (_set.ZapisujNrLpWPodtytule)
                {
                    Loger.Instance.ZalogujInformacje($"Włączone zapisywanie nr lp w podtytule");
                    bool odp = _subiekt.ZapiszNrLpWPodtytule(nadanie.MetodaEksportu, nadanie.NumerListu, dokument.ID, dokument.NumerPelny);
                    if (!odp)
                    {
                        DXMessageBox.Show("Nie udało się wstawić numeru listu " + nadanie.NumerListu + " do dokumentu " + dokument.NumerPelny, "Zapis numeru listu", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else if (_set.ZapisujNrLpWPoluWlasnym)
                {
                    Loger.Instance.ZalogujInformacje($"Włączone zapisywanie nr lp w polu własnym");
                    // The custom field is chosen by the document's type, and the first matching
                    // configuration is used. A type with no configuration is only logged, and
                    // nothing is written.
                    PoleWlasneSubiektGT pw = _set.PolaWlasneDoZapisuNrLp.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                    if (pw != null)
                    {
                        Loger.Instance.ZalogujInformacje($"Znaleziono konfigracuję dla typu dokumentu: {dokument.TypDokumentu}, pole: {pw.Nazwa} - {pw.NazwaKolumny}");
                        // odp stays 0 unless one of the write paths reports success, and 0
                        // triggers the warning below.
                        int odp = 0;
                        if (_set.ZapisujNrLpWPoluWlasnymZeSfera == false)
                        {
                            if (_set.ZapisujNrLpWPoluWlasnymZDodaniem == false)
                            {
                                Loger.Instance.ZalogujInformacje($"Właczone zapisywanie SQL bez dodawania");
                                // Without the add option, the text field is written through
                                // AktualizujPoleWlasne with the document ID widened to long.
                                odp = _subiekt.AktualizujPoleWlasne(pw.NazwaKolumny, SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Tekstowe, pw.TypDokumentu, (long)dokument.ID, nadanie.NumerListu);
                            }
                            else
                            {
                                Loger.Instance.ZalogujInformacje($"Właczone zapisywanie SQL z dodaniem");
                                // With the add option, AktualizujLubDodajPoleWlasne is used
                                // instead, and the document ID is passed as it is.
                                odp = _subiekt.AktualizujLubDodajPoleWlasne(pw.NazwaKolumny, pw.TypDokumentu, dokument.ID, nadanie.NumerListu);
                            }
                        }
                        else
                        {
                            Loger.Instance.ZalogujInformacje($"Właczone zapisywanie przez Sferę");
                            // The Sfera path returns a bool, so success is turned into 1 to share
                            // the same zero check as the SQL paths.
                            if (GetSfera().ZapisTekstWPoluWlasnym(dokument.ID, dokument.IdMagazynu, nadanie.NumerListu, pw))
                            {
                                odp = 1;
                            }
                        }

                        // Every path that leaves odp at 0 shows this message.
                        if (odp == 0)
                        {
                            DXMessageBox.Show("Nie udało się zapisać numeru listu przewozowego " + nadanie.NumerListu + " w polu " + pw.Nazwa + " dla dokumentu " + dokument.NumerPelny + ".", "Zapis numeru listu", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        Loger.Instance.ZalogujInformacje($"Nie ma zdefiniowanego pola własnego dla typu: {dokument.TypDokumentu}");
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                Loger.Instance.ZalogujWydajnoscMetody(bech.Stop());
                BladViev bl = new BladViev(new BladVievModel(e, "Nie udało się wstawić numeru listu " + nadanie.NumerListu + " dla dokumentu " + dokument.NumerPelny));
                bl.ShowDialog();
            }

            Loger.Instance.ZalogujWydajnoscMetody(bech.Stop());
            Loger.Instance.ZalogujInformacje($"Koniec metody");
        }

        /// <summary>
        /// Writes the tracking link from nadanie.GetLinkTrackingu() into the custom field set up
        /// for the document's type, using the same text-field update as the shipping number.
        /// Nothing happens when the option is off or no field is set up for the type. Errors are
        /// handled the same way as in SprawdzWsawNumerNadawczy.
        /// </summary>
        private void SprawdzWsawLinkTrackingu(DokumentSubiektGT dokument, DaneNadania nadanie)
        {
            Benchmark bech = new Benchmark();
            try
            {               
                if (_set.ZapisujLinkTrackinguWPoluWlasnym)
                {
                    Loger.Instance.ZalogujInformacje($"Włączone zapisywanie linku trackingu w polu własnym");
                    PoleWlasneSubiektGT pw = _set.PolaWlasneDoZapisuLinkuTrackingu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                    if (pw == null)
                    {
                        Loger.Instance.ZalogujInformacje($"Nie ma zdefiniowanego pola własnego dla typu: {dokument.TypDokumentu}");
                    }
                    else
                    {
                        Loger.Instance.ZalogujInformacje($"Znaleziono konfigurację dla typu dokumentu: {dokument.TypDokumentu}, pole: {pw.Nazwa} - {pw.NazwaKolumny}");
                        int odp = _subiekt.AktualizujPoleWlasne(pw.NazwaKolumny, SUBIEKT_GT.ENUMS.TypPolaWlasnegoSubiektGT.Tekstowe, pw.TypDokumentu, (long)dokument.ID, nadanie.GetLinkTrackingu());
                        // A zero result from the update counts as failure and is reported in a
                        // message box that shows the link.
                        if (odp == 0)
                        {
                            DXMessageBox.Show("Nie udało się zapisać linku trackingu " + nadanie.GetLinkTrackingu() + " w polu " + pw.Nazwa + " dla dokumentu " + dokument.NumerPelny + ".", "Zapis linku trackingu ", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                Loger.Instance.ZalogujWydajnoscMetody(bech.Stop());
                BladViev bl = new BladViev(new BladVievModel(e, "Nie udało się wstawić numeru listu " + nadanie.NumerListu + " dla dokumentu " + dokument.NumerPelny));
                bl.ShowDialog();
            }

            Loger.Instance.ZalogujWydajnoscMetody(bech.Stop());
            Loger.Instance.ZalogujInformacje($"Koniec metody");
        }
    }
}
