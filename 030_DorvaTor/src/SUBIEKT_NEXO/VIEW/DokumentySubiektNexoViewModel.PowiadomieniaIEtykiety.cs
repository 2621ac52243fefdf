/*
 * Builds notifications for a Subiekt nexo document and writes its stored shipment labels to disk.
 * The notification path gathers the document's items and current shipment data, can export the
 * document and its latest realizing document to PDF, reads those files back as attachments and
 * hands everything to the notification service with the logged-in user's id. The label path runs
 * only when a feature flag is on. It passes the saved settings to a writer that checks the
 * shipment record, the target folder and the stored labels in that order, and stops with a message
 * at the first failed check. Exceptions thrown while writing are shown to the user instead of
 * propagating.
 */
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        private void WyslijPowiadomienieDoDokumentu(DokumentSubiektNexo dokument,
            InformacjaOKonfiguracji powiadomienie,
            bool zalaczDokument,
            bool zalaczDokumentKoncowy)
        {
            List<PozycjaDokumentuSubiektNexo> pozycjeWDokumnetcie = _subiekt.PobierzPozycjeDokumentu(dokument.ID);
            List<DaneListu> aktualneListy = _historiaCore.PobierzDaneListow(dokument.GetDaneZrodla());
            // Items and shipment data are bundled with the document into the data object passed to
            // the notification service at the end.
            DaneDoPowiadomienDokumentubiektNexo dane = new DaneDoPowiadomienDokumentubiektNexo(dokument, aktualneListy, pozycjeWDokumnetcie);
            // PDFs are exported into the application folder under the user's own Documents, and
            // each read-back path is built from this same folder.
            string katalogPlikuTymczasowego = Serializacja.GetKatalogAplikacji(MiejsceZapisu.TylkoMojeDokumentyUzytkownika); ;
            List<PlikZZawartoscia> zalaczniki = new List<PlikZZawartoscia>();
            if (zalaczDokument)
            {
                // Spaces and slashes become underscores so the number works as a file name, e.g.
                // "ZK 5/A" gives "ZK_5_A.pdf".
                string nazwaPlikuBezRozszerzenia = dokument.NumerWewnetrznyPelny.Replace(" ", "_");
                nazwaPlikuBezRozszerzenia = nazwaPlikuBezRozszerzenia.Replace("/", "_");
                string nazwaPliku = nazwaPlikuBezRozszerzenia + ".pdf";
                string sciezkaDoPliku = System.IO.Path.Combine(katalogPlikuTymczasowego, nazwaPliku);
                // The export takes the base name without extension, and the loader expects that
                // name plus ".pdf", so the two names must stay in step.
                this.GetSfera().EksportujDoPdf(dokument.ID, katalogPlikuTymczasowego, nazwaPlikuBezRozszerzenia);
                PlikZZawartoscia zawartoscPliku = PlikZZawartosciaLoader.Wczytaj(sciezkaDoPliku);
                zalaczniki.Add(zawartoscPliku);
            }
            if (zalaczDokumentKoncowy)
            {
                // A missing realizing document aborts the whole notification with an exception,
                // even if the main document was already exported.
                List<DaneDokumentuNexo> realizacjeDokumentu = _subiekt.PobierzDokumentyRealizujace(dokument.ID);
                if (realizacjeDokumentu == null || !realizacjeDokumentu.Any())
                {
                    throw new InvalidOperationException("Nie udało się odszukać dokumentu końcowego do dokumentu " + dokument.NumerWewnetrznyPelny);
                }
                // The realization with the highest Id counts as the latest one; the list is known
                // to be non-empty here, so a result exists.
                DaneDokumentuNexo ostatnieRealizacjeDokumentu = realizacjeDokumentu.OrderByDescending(x => x.Id).FirstOrDefault();
                string nazwaPlikuDokKoncowegoBezRozszerzenia = ostatnieRealizacjeDokumentu.Numer.Replace(" ", "_");
                nazwaPlikuDokKoncowegoBezRozszerzenia = nazwaPlikuDokKoncowegoBezRozszerzenia.Replace("/", "_");
                string nazwaPlikuDokKoncowego = nazwaPlikuDokKoncowegoBezRozszerzenia + ".pdf";
                string sciezkaDoPlikuDokKoncowego = System.IO.Path.Combine(katalogPlikuTymczasowego, nazwaPlikuDokKoncowego);
                this.GetSfera().EksportujDoPdf(ostatnieRealizacjeDokumentu.Id, katalogPlikuTymczasowego, nazwaPlikuDokKoncowegoBezRozszerzenia);
                PlikZZawartoscia zawartoscPliku = PlikZZawartosciaLoader.Wczytaj(sciezkaDoPlikuDokKoncowego);
                zalaczniki.Add(zawartoscPliku);
            }


            // The attachment list may be empty when neither flag is set; the notification is still
            // queued.
            _powiadomienia.DodajNoweDlaDokumentu(AkcjaWywolaniaPowiadomienia.OperacjaMagazynowa, dokument.GetDaneZrodla(), dane, powiadomienie, zalaczniki, AdminPrefs.Instance.GetIdZalogowanego()); ;
        }

        private void SprawdzZapisEtykiety(RekordHistorii nadanie, DokumentSubiektNexo dokument, UstawieniaZapisuEtykietSubiektNexo ustawieniaZapisu)
        {
            // With the feature flag off the method returns silently, without any message.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZapisEtykietyWLokalizacji) return;
            try
            {
                this.ZapisEtykiety(nadanie, dokument,
                    ustawieniaZapisu.NumerDokumentu,
                    ustawieniaZapisu.PodtytulDokumentu,
                    ustawieniaZapisu.PodtytulDokumentuNiestandaryzowany,
                    ustawieniaZapisu.NumerListu,
                    ustawieniaZapisu.NumerListuNiestandaryzowany,
                    ustawieniaZapisu.KatalogZapisu);
            }
            catch (Exception ex)
            {
                // Any failure from the writer, such as a file I/O error, is displayed and
                // swallowed, so the caller carries on.
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        private void ZapisEtykiety(RekordHistorii nadanie,
            DokumentSubiektNexo dokument,
            bool numerDokumentuWNazwie,
            bool podtytulWNazwie,
            bool podtytulNiestandaryzowanyWNazwie,
            bool numerListuWNazwie,
            bool numerListuWNazwieNieStandaryzowany,
            string katalogDocelowy)
        {
            // Without a shipment record there is no label to look up, so the user is told which
            // document and folder were affected.
            if (nadanie == null)
            {
                _messageService.Show("Dla dokumentu " + dokument.NumerWewnetrznyPelny + " nie udało się zapisać etykiety w lokalizacji: " + katalogDocelowy,
                    "Zapis etykiety",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            // The target folder is not created; it must already exist.
            if (!System.IO.Directory.Exists(katalogDocelowy))
            {
                _messageService.Show("Lokalizacja w której ma być zapisana etykieta '" + katalogDocelowy + "' nie istnieje!",
                    "Zapis etykiety",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }
            // Labels are looked up by the shipment record's id, and one file is written per stored
            // label.
            List<ZapisanaEtykieta> etykiety = _historia.PobierzEtykietyDlaListu(nadanie.ID);
            if (etykiety == null || !etykiety.Any())
            {
                _messageService.Show("Dla listu: " + nadanie.NumerListu + " nie ma żadnej zapisanej etykiety w bazie programu. Zapis do pliku nie jest możliwy",
                    "Zapis etykiety",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }


            for (int i = 0; i < etykiety.Count; i++)
            {
                // The name parts are rebuilt for each label, so only the index suffix differs
                // between the files of one shipment.
                List<string> nazwyPlikow = new List<string>();

                if (numerDokumentuWNazwie)
                {
                    // Standardized and raw variants have separate flags, and setting both adds the
                    // same value twice, once in each form.
                    nazwyPlikow.Add(StringUtilsStd.Standaryzuj(dokument.NumerWewnetrznyPelny, true, '_'));
                }

                if (podtytulWNazwie)
                {
                    nazwyPlikow.Add(StringUtilsStd.Standaryzuj(dokument.Podtytul, true, '_'));
                }
                if (podtytulNiestandaryzowanyWNazwie)
                {
                    nazwyPlikow.Add(dokument.Podtytul);
                }

                if (numerListuWNazwie)
                {
                    nazwyPlikow.Add(StringUtilsStd.Standaryzuj(nadanie.NumerListu, true, '_'));
                }
                if (numerListuWNazwieNieStandaryzowany)
                {
                    nazwyPlikow.Add(nadanie.NumerListu);
                }

                // The "index z count" suffix keeps names distinct: three labels with only the
                // document number enabled give "<number>_1z3", "<number>_2z3" and "<number>_3z3".
                nazwyPlikow.Add(string.Format("{0}z{1}", i + 1, etykiety.Count
                 ));

                // The extension comes from the stored label, so one shipment can produce files of
                // different types.
                string nazwaPliku = Laczenie.ZlaczStringi(nazwyPlikow, "_") + "." + etykiety[i].Rozszezenie;
                // WriteAllBytes overwrites an existing file with the same name, so repeating the
                // save replaces earlier files.
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(katalogDocelowy, nazwaPliku), etykiety[i].Zawartosc);
            }


        }

    }
}
