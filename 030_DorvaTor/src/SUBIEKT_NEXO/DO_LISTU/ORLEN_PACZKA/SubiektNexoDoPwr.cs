/*
 * Builds a shipping list (ListPWR) from a document. The public Konwertuj creates the list type
 * that matches the export method. The private overload then fills every field from the document,
 * the settings and the account. Recipient data comes from the document's shipping address through
 * GetOdbiorca. Sender and return data come from the account.
 */
using System;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    public class SubiektNexoDoPwr
    {
        public static ListPWR Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoPwrUstawieniaBase ustawienia, KontoPWR konto, MetodaEksportuEnum metoda)
        {
            // PaczkaWRuch gives a plain ListPWR and PaczkaWRuchAllegro gives a ListPWRAllegro.
            // Both are filled by the same private overload, so the fields set are identical apart
            // from MetodaEksportu.
            if (metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                var result = new ListPWR() {MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch};
                return Konwertuj(dokument, ustawienia, konto, result);
            }

            if (metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                var result = new ListPWRAllegro() {MetodaEksportu = MetodaEksportuEnum.PaczkaWRuchAllegro};
                return Konwertuj(dokument, ustawienia, konto, result);
            }

            // Any other export method throws, so callers must pass one of the two values handled
            // above.
            throw new NotImplementedException($"Nie można skonwertować dokumentu Subiekta nexo na metodę: {metoda}");
        }

        private static ListPWR Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoPwrUstawieniaBase ustawienia, KontoPWR konto, ListPWR list)
        {
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            // KodPOPeR and NumerZewnetrzny are not fixed values. The settings hold a description
            // that OpisNexoService resolves against this document.
            list.KodPOPeR = OpisNexoService.Get(dokument, ustawienia.KodPoper);
            list.NumerZewnetrzny = OpisNexoService.Get(dokument, ustawienia.NumerZewnetrzny);
            list.TypPaczki = ustawienia.DomyslnyTypPaczki;
            // The COD transfer title is the document's full internal number after
            // Standaryzuj(true).
            list.TytulPrzelewuCOD = dokument.NumerWewnetrznyPelny.Standaryzuj(true);
            list.KwotaCOD = (float) dokument.KwotaPobrania;
            list.Wartosc = (float)UbezpieczenieNexoService.Get(dokument, ustawienia.Wartosc);
            list.CzyUbezpieczenie = ustawienia.CzyUbezpieczenie;
            list.Odbiorca = GetOdbiorca(dokument);
            // With no DaneNadawcy on the account the sender is an empty KontrahentPWR rather than
            // null.
            list.Nadawca = konto.DaneNadawcy == null? new KontrahentPWR() : konto.DaneNadawcy.KlonujSerializujac();
            list.CzyMoznaNadacZwrot = ustawienia.CzyMoznaNadacZwrot;
            // A return is always set up as one parcel, and the list itself is never marked as a
            // return parcel.
            list.IloscPaczekWZwrocie = 1;
            list.AdresDoZwrotu = ustawienia.DomyslnyAdresDoZwrotu;
            list.CzyPaczkaZwrotna = false;
            list.KodPOPeRZwrot = konto.KodPOPeRZwrotu;
            // The return address is taken from the account only when InneDaneZwrotu is set.
            // Otherwise it is an empty KontrahentPWR, and DaneZwrotu is not read.
            list.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu.KlonujSerializujac() : new KontrahentPWR();
            return list;
        }

        /// <summary>
        /// Maps AdresDoWysylki onto a recipient. The address name goes to NazwaFirmy, and Imie and
        /// Nazwisko are left empty. The phone number passes through OczyscTelefon.
        /// </summary>
        private static KontrahentPWR GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var result = new KontrahentPWR();
            var adres = dokument.AdresDoWysylki;
            result.Email = adres.Email;
            result.Telefon = adres.Telefon.OczyscTelefon();
            result.NazwaFirmy = adres.Nazwa;
            result.Imie = string.Empty;
            result.Nazwisko = string.Empty;
            result.KodPocztowy = adres.KodPocztowy;
            result.Miasto = adres.Miejscowosc;
            result.Ulica = adres.Ulica;
            result.NumerDomu = adres.NumerDomu;
            result.NumerLokalu = adres.NumerLokalu;
            return result;
        }
    }
}
