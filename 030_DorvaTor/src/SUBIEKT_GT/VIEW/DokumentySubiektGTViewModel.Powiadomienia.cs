using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.POWIADOMIENIA.VIEWMODEL;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// The notification templates that can be sent for a Subiekt GT document (a source
        /// document's action is ZamowienieSpakowane), from the current profile's configuration.
        /// </summary>
        private List<InformacjaOKonfiguracji> GetDostepneSzablonyPowiadomienDoDokumentu()
        {
            return new PobieranieInfoOKonfiguracjach(_historia).Pobierz(RodzajObiektu.DokumentZrodlowy, AkcjaWywolaniaPowiadomienia.ZamowienieSpakowane, Zrodlo.SubiektGT);
        }

        /// <summary>
        /// Sends a notification chosen by the user for one document, with the document and/or its
        /// final document printed through Sfera as attachments when asked. Licence and permission
        /// are checked first.
        /// </summary>
        private void WyslijPowiadomienieDoDokumentu(DokumentSubiektGT dokument, bool zalaczDokument, bool zalaczDokumentKoncowy)
        {
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtPowiadomieniaZDokumentem, nameof(FunkcjeWWersjachProduktu.SubiektGtPowiadomieniaZDokumentem));
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPowiadomienieDoDokumentu);

            var szablon = WybierzSzablonPowiadomienia("Powiadomienie do dokumentu: " + dokument.NumerPelny, zalaczDokument, zalaczDokumentKoncowy);
            if (szablon == null)
            {
                return;
            }
            GetWysylaniePowiadomien().WyslijPowiadomienieDoDokumentu(dokument, szablon, zalaczDokument, zalaczDokumentKoncowy);
        }

        /// <summary>
        /// Sends one chosen notification to each marked document. A document that fails is logged
        /// and shown, and the others are still sent.
        /// </summary>
        private void WyslijPowiadomienieDoDokumentow(bool zalaczDokument, bool zalaczDokumentKoncowy)
        {
            FunkcjeWWersjachProduktu.Kontroluj(AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtPowiadomieniaZDokumentem, nameof(FunkcjeWWersjachProduktu.SubiektGtPowiadomieniaZDokumentem));
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPowiadomienieDoDokumentuZbiorcze);

            var dokumenty = GetZaznaczoneDokumenty();
            if (dokumenty == null || dokumenty.Any() == false)
            {
                _messageService.Show("Aby wysłać powiadomienia musisz najpierw zaznaczyć dokumenty na zestawieniu.", "Wysyłka powiadomienia", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var szablon = WybierzSzablonPowiadomienia("Powiadomienie do dokumentów: " + dokumenty.Count, zalaczDokument, zalaczDokumentKoncowy);
            if (szablon == null)
            {
                return;
            }
            var wysylanie = GetWysylaniePowiadomien();
            foreach (var dokument in dokumenty)
            {
                try
                {
                    wysylanie.WyslijPowiadomienieDoDokumentu(dokument, szablon, zalaczDokument, zalaczDokumentKoncowy);
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    WyswietlenieBleduService.Wyswietl(ex);
                }
            }
        }

        /// <summary>
        /// Lets the user pick one of the document templates; null when there are none or the choice
        /// was cancelled.
        /// </summary>
        private InformacjaOKonfiguracji WybierzSzablonPowiadomienia(string naglowek, bool zalaczDokument, bool zalaczDokumentKoncowy)
        {
            var szablony = GetDostepneSzablonyPowiadomienDoDokumentu();
            if (szablony == null || szablony.Any() == false)
            {
                _messageService.Show("Brak szablonów powiadomienia, które można wysłać", "Wysyłanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            if (zalaczDokument)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu: TAK";
            }
            if (zalaczDokumentKoncowy)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu końcowego: TAK";
            }
            var wyborSzablonu = new WyborSzablonuViewModel(szablony, naglowek);
            _windowService.ShowWindow(wyborSzablonu, "Wybór szablonu");
            return wyborSzablonu.CzyZapisany ? wyborSzablonu.WybranySzablon : null;
        }

        private WysylaniePowiadomieniaZDokumentemService GetWysylaniePowiadomien()
        {
            return new WysylaniePowiadomieniaZDokumentemService(_subiekt, _historiaCore, GetSfera(), _powiadomienia, _subiekt);
        }

        /// <summary>
        /// Queues the notifications configured for a prepared list, with the document's and the
        /// list's data, as the logged-in user.
        /// </summary>
        private void WyslijPowiadomienie(DokumentSubiektGT dokument, RekordHistorii nadanie)
        {
            _powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, new DaneDoPowiadomienListuSubiektGt(dokument, nadanie), AdminPrefs.Instance.GetIdZalogowanego());
        }
    }
}
