/*
 * Builds a notification for a Subiekt GT document and passes it to the notifications service. It
 * gathers the document's positions and shipment data. When the flags ask for it, it prints the
 * document, its final document, or both to PDF files in the application's settings directory, then
 * loads those files as attachments. Everything goes out under the ZamowienieSpakowane action,
 * tagged with the logged-in user's ID. The constructor rejects null dependencies and resolves the
 * output directory once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using InformacjaOKonfiguracji = DorvaTor.ModelSTD.POWIADOMIENIA.InformacjaOKonfiguracji;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    public class WysylaniePowiadomieniaZDokumentemService
    {
        private readonly ISubiektGtPobieraniePozycji _pobieraniePozycji;
        private readonly ISubiektGtPobierzDaneDokumentuKoncowego _pobieranieKoncowego;
        private readonly IPobieranieNadan _pobieranieNadan;
        private readonly ISferaGtWydrukDokumentu _sferaWydruk;
        private readonly string _katalogDocelowy;
        private readonly IPowiadomieniaService _powiadomienia;

        public WysylaniePowiadomieniaZDokumentemService(ISubiektGtPobieraniePozycji pobieraniePozycji,
            IPobieranieNadan pobieranieNadan, ISferaGtWydrukDokumentu sferaWydruk, IPowiadomieniaService powiadomienia,
            ISubiektGtPobierzDaneDokumentuKoncowego pobieranieKoncowego)
        {
            _pobieraniePozycji = pobieraniePozycji ?? throw new ArgumentNullException(nameof(pobieraniePozycji));
            _pobieranieNadan = pobieranieNadan ?? throw new ArgumentNullException(nameof(pobieranieNadan));
            _sferaWydruk = sferaWydruk ?? throw new ArgumentNullException(nameof(sferaWydruk));
            _powiadomienia = powiadomienia ?? throw new ArgumentNullException(nameof(powiadomienia));
            _pobieranieKoncowego = pobieranieKoncowego ?? throw new ArgumentNullException(nameof(pobieranieKoncowego));
            // Resolved once per instance, so every PDF this service prints goes into this same
            // directory.
            _katalogDocelowy = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia);
        }


        public void WyslijPowiadomienieDoDokumentu(DokumentSubiektGT dokument,
            InformacjaOKonfiguracji powiadomienie, bool zalaczDokument,
            bool zalaczDokumentKoncowy)
        {
            List<PozycjaDokumentuSubiektGt> pozycjeDokumentu =
                _pobieraniePozycji.PobierzPozycjeDokumentu(dokument.ID, dokument.CzyHandlowy);

            // The same source data is passed again with the notification below, so the stored
            // notification refers to the same document the shipment data came from.
            List<DaneListu> listy = _pobieranieNadan.PobierzDaneListow(dokument.GetDaneZrodla());

            var danePowiadomienia = new DaneDoPowiadomienDokumentuSubiektGt(dokument, listy, pozycjeDokumentu);


            // The list stays empty when both flags are false, and the notification is then queued
            // without attachments.
            List<PlikZZawartoscia> zalaczniki = new List<PlikZZawartoscia>();
            if (zalaczDokument)
            {
                // The path comes only from the document's full number, so printing the same
                // document again targets the same file.
                string sciezkaDocelowa = GetSciezkaZapisuDokumentu(dokument.NumerPelny);
                _sferaWydruk.UruchomWydrukDokumentuDoPliku(dokument.ID, dokument.NumerPelny, sciezkaDocelowa);

                // Loading comes after the print call because it reads the file that the print step
                // was asked to write at this path.
                PlikZZawartoscia plik = PlikZZawartosciaLoader.Wczytaj(sciezkaDocelowa);
                zalaczniki.Add(plik);
            }

            if (zalaczDokumentKoncowy)
            {
                InfoODokumencieSubiektGt info = _pobieranieKoncowego.PobierzDaneDokumentuKoncowego(dokument.ID);
                // This throws before anything is queued. If zalaczDokument was also set, the main
                // document's PDF has already been written by this point.
                if (info == null)
                {
                    throw new InvalidOperationException(
                        $"Nie udało się odszukać dokumentu końcowego do dokumentu {dokument.NumerPelny}");
                }

                string sciezkaDocelowa = GetSciezkaZapisuDokumentu(info.NumerPelny);
                // Uses the final document's own Id and number, not the source document's, for both
                // the printout and the file name.
                _sferaWydruk.UruchomWydrukDokumentuDoPliku(info.Id, info.NumerPelny, sciezkaDocelowa);

                PlikZZawartoscia plik = PlikZZawartosciaLoader.Wczytaj(sciezkaDocelowa);
                zalaczniki.Add(plik);
            }

            _powiadomienia.DodajNoweDlaDokumentu(AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane, dokument.GetDaneZrodla(),
                danePowiadomienia, powiadomienie,
                zalaczniki,
                AdminPrefs.Instance.GetIdZalogowanego());
        }

        private string GetSciezkaZapisuDokumentu(string numerPelny)
        {
            // The full number is run through the replacement helper before .pdf is appended, so
            // the name can be combined with the directory path.
            string nazwaDocelowa = StringUtilsStd.ZamienSpecjalneISpacjeNaPodloge(numerPelny) + ".pdf";
            return Path.Combine(_katalogDocelowy, nazwaDocelowa);
        }
    }
}
