/*
 * Converts a Subiekt GT document into a ListPaczkomat shipment. It uses three inputs: the
 * document, the conversion settings and the locker account. Konwertuj fills the shipment field by
 * field and hands the harder values to private helpers: the target locker symbol and address, the
 * reference text and the package type. The helpers read only the document, the settings and
 * AdminPrefs feature flags. GetTypPaczki may instead ask the operator for a size through
 * WyborGabarytuPaczkomatuFactory.
 */
using System.Text.RegularExpressions;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    class SubiektGtDoPaczkomaty
    {
        /// <summary>
        /// Source data is stored first through ZapiszDaneZrodla2, and the remaining fields are then
        /// set from the document, the account and the settings. A fresh message id is made on every
        /// call, so converting the same document twice gives two different ids.
        /// </summary>
        internal static ListPaczkomat Konwertuj(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust, KontoPaczkomaty konto)
        {
            ListPaczkomat listPaczkomat = new ListPaczkomat();

            listPaczkomat.ZapiszDaneZrodla2(dokument, konto);

            listPaczkomat.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;

            // The "N" format gives 32 hex digits with no hyphens.
            listPaczkomat.IdKomunikatu = System.Guid.NewGuid().ToString("N");
            listPaczkomat.AutoLabels = ust.AutoLabels;

            listPaczkomat.Paczkomat = GetPaczkomat(dokument, ust);
            listPaczkomat.AdresPaczkomatu = GetAdresPaczkomatu(dokument, ust);
            listPaczkomat.PaczkomatAlternatywny = string.Empty;

            listPaczkomat.EmailOdbiorcy = dokument.EmailOdbiorcy;
            listPaczkomat.NumerTelefonuOdbiorcy = dokument.AdresDostawy.Telefon;

            // The sender locker is filled only when the account posts in a locker; otherwise it is
            // an empty string, not null.
            listPaczkomat.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
            listPaczkomat.EmailNadawcy = konto.Email;

            listPaczkomat.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
            // Separate sender data is passed only when the account defines another sender;
            // otherwise Nadawca is null.
            listPaczkomat.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;

            listPaczkomat.TypPaczki = GetTypPaczki(dokument.Uwaga, ust.RozpoznanieTypuPaczki, ust.TypPaczkiWpisywanyPrzezOperatora, ust.TypPaczki);

            // Insurance from the document value wins when both flags are set. When neither is set,
            // KwotaUbezpieczenia is not assigned here and keeps the value ListPaczkomat starts
            // with.
            if (ust.UbezpieczenieZWartosci)
            {
                listPaczkomat.KwotaUbezpieczenia = dokument.Wartosc;
            }
            else if (ust.UbezpieczenieStale)
            {
                listPaczkomat.KwotaUbezpieczenia = ust.StalaKwotaUbezpieczenia;
            }

            listPaczkomat.KwotaPobrania = dokument.KwotaPobrania;

            listPaczkomat.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ust);

            listPaczkomat.KodNadania = string.Empty;

            return listPaczkomat;
        }

        /// <summary>
        /// An address is built only when the symbol comes from the delivery name; otherwise it is
        /// empty. Example: Nazwa "ABC1", KodPocztowy "00-001", Miasto "Town" gives "ABC1, 00-001
        /// Town, " followed by the street text. Unlike GetPaczkomat, the name here is used without
        /// removing WartoscDoUsunieciaZNazwy.
        /// </summary>
        private static string GetAdresPaczkomatu(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust)
        {
            if (ust.CzySymbolPaczkomatuZNazwy)
            {
                var adres = dokument.AdresDostawy;
                return adres.Nazwa + ", " + adres.KodPocztowy + " " + adres.Miasto + ", " + StringUtils.GetUlicaZNumerem(adres.Ulica, adres.NumerDomu, adres.NumerLokalu);
            }

            return string.Empty;
        }

        /// <summary>
        /// Parts are added in a fixed order: fixed description, full number, source number, final
        /// number, original number, then the custom field. They are joined with the " ;" separator.
        /// Numbers are added whenever their flag is set, even if the document value is empty.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust)
        {
            var refList = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                refList.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerDoOpisu)
            {
                refList.Add(dokument.NumerPelny);
            }
            if (ust.DodajNumerDokumentuZrodlowego)
            {
                refList.Add(dokument.NumerZrodlowy);
            }
            if (ust.DodajNumerDokumentuFinalnego)
            {
                refList.Add(dokument.NumerKoncowy);
            }
            if (ust.DodajNumerOryginalu)
            {
                refList.Add(dokument.NumerOryginalu);
            }

            // Both the setting and the feature flag must be on. Only the first custom-field entry
            // for this document type is used, and if no entry matches, nothing is added.
            if (ust.WstawiajZawartoscPolaWlasnegoDoOpisu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost)
            {
                var filterKolumnaWlasna = ust.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (filterKolumnaWlasna != null)
                {
                    var opisZPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(filterKolumnaWlasna.NazwaKolumny);
                    refList.Add(opisZPolaWlasnego);
                }
            }

            var referencja = Laczenie.ZlaczStringi(refList, " ;");
            return referencja;
        }

        /// <summary>
        /// Three sources are checked in priority order: a regex on the document notes, the delivery
        /// name, then a custom field. The first enabled source decides the result even when it
        /// yields nothing, and if none is enabled the result is empty.
        /// </summary>
        private static string GetPaczkomat(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust)
        {
            if (ust.CzySymbolPaczkomatuZOpisu)
            {
                var match = Regex.Match(dokument.Uwaga, ust.RegexDoPobraniaSymboluZUwagDokumentu);
                if (match.Success)
                {
                    // The whole match is returned, not a capture group.
                    return match.Value;
                }
                return string.Empty;
            }

            if (ust.CzySymbolPaczkomatuZNazwy)
            {
                string nazwa = dokument.AdresDostawy.Nazwa;
                if (!string.IsNullOrEmpty(ust.WartoscDoUsunieciaZNazwy))
                {
                    // Every occurrence is removed. For example, name "Locker ABC1" with removal
                    // value "Locker " gives "ABC1".
                    nazwa = nazwa.Replace(ust.WartoscDoUsunieciaZNazwy, "");
                }
                return nazwa;
            }

            if (ust.CzySymbolPaczkomatuZPolaWlasnego)
            {
                var filterKolumnaWlasna = ust.PolaWlasneDoSymboluPaczkomatu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (filterKolumnaWlasna != null)
                {
                    string opisZPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(filterKolumnaWlasna.NazwaKolumny);

                    // With no regex configured, the raw custom-field value is returned as is.
                    if (!string.IsNullOrWhiteSpace(ust.RegexDoPobraniaSymboluZPolaWlasnego))
                    {
                        var match = Regex.Match(opisZPolaWlasnego, ust.RegexDoPobraniaSymboluZPolaWlasnego);
                        if (match.Success)
                        {
                            return match.Value;
                        }

                        return string.Empty;
                    }
                    return opisZPolaWlasnego;
                }
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// The steps are tried in order. Recognition from the text applies when it is enabled, the
        /// identifier occurs in the text and the feature flag is on. Otherwise the operator picks
        /// the size if allowed and flagged. Otherwise the default type is returned.
        /// </summary>
        public static TypPaczkiPaczkomat GetTypPaczki(string tekst, UstawienaiRozpoznaniaTypuPaczkiPaczkomatu ust, bool wprowadzaniePrzezOperatora, TypPaczkiPaczkomat domyslnyTyp)
        {
            if (ust != null && ust.Wlacz && tekst.Contains(ust.Identyfikator) && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag)
            {
                return RozpoznanieTypuPaczkomatu.ZTresci(tekst, ust.Wyrazenie);
            }

            if (wprowadzaniePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWprowadzanieGabarytuPaczkomatu)
            {
                return WyborGabarytuPaczkomatuFactory.Get().Wybierz();
            }

            return domyslnyTyp;
        }
    }
}
