/*
 * Builds a locker shipment record (ListPaczkomat) from a sales document (DokumentSubiektNexo), the
 * conversion settings and the Paczkomaty account. GetPaczkomat and GetTypPaczki are public, and
 * the ShipX converter calls them too, so their rules for the target locker symbol and the parcel
 * size apply to both export paths. In each chain of settings flags the first flag that is on wins.
 * When no flag applies, values fall back to the configured default or to an empty string.
 */
using System;
using System.Text.RegularExpressions;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
    internal class SubiektNexoDoPaczkomaty
    {
        internal static ListPaczkomat Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ust, KontoPaczkomaty konto)
        {
            ListPaczkomat p = new ListPaczkomat();
            p.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            p.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;

            // The sender block is replaced only when the account is set to use a different sender;
            // otherwise Nadawca keeps the value the new list starts with.
            if (konto.InnyNadawca)
            {
                p.Nadawca = konto.DaneNadawcy;
            }

            // Format "N" gives 32 hex digits without hyphens, and each converted document gets a
            // new value.
            p.IdKomunikatu = Guid.NewGuid().ToString("N");
            p.AutoLabels = ust.AutoLabels;

            p.Paczkomat = GetPaczkomat(dokument, ust);
            p.PaczkomatAlternatywny = string.Empty;

            p.EmailOdbiorcy = dokument.AdresDoWysylki.Email;
            p.NumerTelefonuOdbiorcy = dokument.AdresDoWysylki.Telefon;

            // The sender's locker is sent only when the account posts parcels at a locker;
            // otherwise it is left blank, even if the account holds a locker symbol.
            p.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
            p.EmailNadawcy = konto.Email;
            p.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;

            p.TypPaczki = GetTypPaczki(ust);

            // Insurance from the document value takes precedence over the fixed amount, and with
            // neither flag on KwotaUbezpieczenia is not assigned. Example: both flags on and a
            // gross value after discount of 250.00 gives 250.00, not the fixed amount.
            if (ust.UbezpieczenieZWartosci)
            {
                p.KwotaUbezpieczenia = dokument.WartoscBruttoPoRabacie;
            }
            else if (ust.UbezpieczenieStale)
            {
                p.KwotaUbezpieczenia = ust.StalaKwotaUbezpieczenia;
            }

            p.KwotaPobrania = dokument.KwotaPobrania;
            p.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ust);
            p.KodNadania = string.Empty;

            return p;
        }

        /// <summary>
        /// Returns the configured default size unless operator entry is enabled in the settings and
        /// also allowed by the admin feature flag, in which case a dialog asks the operator; with
        /// WstawiajDomyslnyTypPaczki on, the dialog is never shown.
        /// </summary>
        public static TypPaczkiPaczkomat GetTypPaczki(SubiektNexoDoPaczkomatyUstawienia ust)
        {
            if (ust.WstawiajDomyslnyTypPaczki)
            {
                return ust.TypPaczki;
            }
            else if (ust.TypPaczkiWpisywanyPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWpisywanieGabarytuPaczkomatuPrzezOperatora)
            {
                return WyborGabarytuPaczkomatuFactory.Get().Wybierz();
            }
            else
            {
                return ust.TypPaczki;
            }
        }

        /// <summary>
        /// Parts are added in a fixed order: the constant description, then the full internal
        /// number, then the external number. A part is skipped when its flag is off or, for the
        /// description, when it is blank, and the remaining parts are joined with " ;".
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ust)
        {
            System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                items.Add(ust.StalyOpisZawartosci);
            }

            if (ust.DodajNumerDokumentuDoOpisu)
            {
                items.Add(dokument.NumerWewnetrznyPelny);
            }

            if (ust.DodajNumerOryginaluDoOpisu)
            {
                items.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(items, " ;");
        }

        /// <summary>
        /// Sources are tried in order: notes, subtitle, custom field, second custom field set. The
        /// first enabled one decides the result, and with none enabled the result is empty.
        /// </summary>
        public static string GetPaczkomat(DokumentSubiektNexo dokument, SubiektNexoDoPaczkomatyUstawienia ust)
        {
            if (ust.CzySymbolPaczkomatuZUwag)
            {
                string wyn1 = "";

                if (!string.IsNullOrWhiteSpace(ust.WartoscDoUsunieciaZUwag))
                {
                    // Every occurrence of the removal text is deleted from the notes, and null
                    // notes give an empty string.
                    wyn1 = dokument.Uwagi?.Replace(ust.WartoscDoUsunieciaZUwag, "") ?? string.Empty;
                }
                else
                {
                    // Without a removal value the notes are taken unchanged, null included.
                    wyn1 = dokument.Uwagi;
                }

                if (!string.IsNullOrWhiteSpace(ust.SymbolPaczkomatuZUwagRegex))
                {
                    // Only the first match is kept; when nothing matches, the notes as prepared
                    // above are returned. Example: notes "Locker: ABC01X" with the pattern
                    // [A-Z]{3}\d{2}[A-Z] give ABC01X.
                    Match match = Regex.Match(wyn1 ?? string.Empty, ust.SymbolPaczkomatuZUwagRegex);
                    if (match.Success)
                    {
                        wyn1 = match.Value;
                    }
                }

                return wyn1;
            }
            else if (ust.CzySymbolPaczkomatuZPodtytulu)
            {
                if (!string.IsNullOrWhiteSpace(ust.WartoscDoUsunieciaZPodtytulu))
                {
                    return dokument.Podtytul?.Replace(ust.WartoscDoUsunieciaZPodtytulu, "") ?? string.Empty;
                }
                else
                {
                    return dokument.Podtytul;
                }
            }
            else if (ust.SymbolPaczkomatuZPolaWlasnego)
            {
               // The value is looked up by the configured custom field and the document's Symbol.
               return  dokument.PolaWlasne.GetWartosc(ust.SymbolPaczkomatuZPolaWlasnegoPola, dokument.Symbol);
            }
            else if(ust.SymbolPaczkomatuZPolaWlasnego2)
            {
                return dokument.PolaWlasne2.GetWartosc(ust.SymbolPaczkomatuZPolaWlasnego2Pola, dokument.Symbol);
            }

            return string.Empty;
        }
    }
}
