using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_RUCH
{
    /// <summary>
    /// Converts a Sello parcel into a "Paczka w RUCHu" (Orlen Paczka) shipment, built the same way
    /// as the WF-Mag one (WfMagDoPwr): a new list without number, the target point's POPeR code,
    /// the reference from the parts the settings switch on, cash on delivery titled with the parcel
    /// symbol, the value and parcel type the settings choose, and the return data from the
    /// settings and the account.
    /// </summary>
    public class SelloDoPWR
    {
        public static ListPWR Konwertuj(RekordPaczkiSello paczka, UstawieniaSelloDoPWR ustawienia, KontoPWR konto)
        {
            var list = new ListPWR();
            Wypelnij(list, paczka, new Parametry(ustawienia), konto, MetodaEksportuEnum.PaczkaWRuch);
            return list;
        }

        /// <summary>
        /// The settings of both RUCH conversions (plain and Allegro), which have the same fields.
        /// </summary>
        internal sealed class Parametry
        {
            public string StalyOpisZawartosci, IdentyfikatorNotatki;
            public bool DodajNumerPaczki, DodajNumerParagonu, DodajNick, DodajNumerAukcji, DodajTytulAukcji, DodajSymboleTowarow;
            public bool NieUstawiajWartosci, WartoscZTransakcji, WartoscZUbezpieczenia, CzyUbezpieczenie, CzyMoznaNadacZwrot;
            public bool UstawiajDomyslnyTypPaczki, UstawiajTypPaczkiNaPodstawieWagi;
            public TypPaczkiPWR DomyslnyTypPaczki;
            public decimal MaksymalnaWagaDlaUslugiMini;
            public AdresDoZwrotuPWR DomyslnyAdresDoZwrotu;

            public Parametry(UstawieniaSelloDoPWR u)
            {
                StalyOpisZawartosci = u.StalyOpisZawartosci; IdentyfikatorNotatki = u.IdentyfikatorNotatki;
                DodajNumerPaczki = u.DodajNumerPaczkiDoOpisuZawartosci; DodajNumerParagonu = u.DodajNumerParagonuDoOpisuZawartosci;
                DodajNick = u.DodajNickDoOpisuZawartosci; DodajNumerAukcji = u.DodajNumerAukcjiDoOpisuZawartosci;
                DodajTytulAukcji = u.DodajTytulAukcjiDoOpisuZawartosc; DodajSymboleTowarow = u.DodajSymboleTowarowDoZawartosci;
                NieUstawiajWartosci = u.NieUstawiajWartosci; WartoscZTransakcji = u.WartoscZTransakcji; WartoscZUbezpieczenia = u.WartoscZUbezpieczenia;
                CzyUbezpieczenie = u.CzyUbezpieczenie; CzyMoznaNadacZwrot = u.CzyMoznaNadacZwrot; DomyslnyAdresDoZwrotu = u.DomyslnyAdresDoZwrotu;
                UstawiajDomyslnyTypPaczki = u.UstawiajDomyslnyTypPaczki; DomyslnyTypPaczki = u.DomyslnyTypPaczki;
                UstawiajTypPaczkiNaPodstawieWagi = u.UstawiajTypPaczkiNaPodstawieWagi; MaksymalnaWagaDlaUslugiMini = u.MaksymalnaWagaDlaUslugiMini;
            }

            public Parametry(UstawieniaSelloDoPWRAllegro u)
            {
                StalyOpisZawartosci = u.StalyOpisZawartosci; IdentyfikatorNotatki = u.IdentyfikatorNotatki;
                DodajNumerPaczki = u.DodajNumerPaczkiDoOpisuZawartosci; DodajNumerParagonu = u.DodajNumerParagonuDoOpisuZawartosci;
                DodajNick = u.DodajNickDoOpisuZawartosci; DodajNumerAukcji = u.DodajNumerAukcjiDoOpisuZawartosci;
                DodajTytulAukcji = u.DodajTytulAukcjiDoOpisuZawartosc; DodajSymboleTowarow = u.DodajSymboleTowarowDoZawartosci;
                NieUstawiajWartosci = u.NieUstawiajWartosci; WartoscZTransakcji = u.WartoscZTransakcji; WartoscZUbezpieczenia = u.WartoscZUbezpieczenia;
                CzyUbezpieczenie = u.CzyUbezpieczenie; CzyMoznaNadacZwrot = u.CzyMoznaNadacZwrot; DomyslnyAdresDoZwrotu = u.DomyslnyAdresDoZwrotu;
                UstawiajDomyslnyTypPaczki = u.UstawiajDomyslnyTypPaczki; DomyslnyTypPaczki = u.DomyslnyTypPaczki;
                UstawiajTypPaczkiNaPodstawieWagi = u.UstawiajTypPaczkiNaPodstawieWagi; MaksymalnaWagaDlaUslugiMini = u.MaksymalnaWagaDlaUslugiMini;
            }
        }

        internal static void Wypelnij(ListPWR list, RekordPaczkiSello paczka, Parametry u, KontoPWR konto, MetodaEksportuEnum metoda)
        {
            list.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), konto);
            list.NumerListu = string.Empty;
            list.NumerZamkniecia = string.Empty;
            list.DataEksportu = DateTime.MinValue;
            list.DataZamkniecia = DateTime.MinValue;
            list.MetodaEksportu = metoda;
            list.Status = new RekordStatusu(DateTime.Now, "", "", "Utworzony list", StatusAplikacji.PP_IMP.ToString(), false);

            list.KodPOPeR = GetKodPOPeR(paczka, u.IdentyfikatorNotatki);
            list.KodPOPeRAlt = string.Empty;
            list.NumerZewnetrzny = GetNumerZewnetrzny(paczka, u);
            list.TypPaczki = GetTypPaczki(paczka, u);
            list.TytulPrzelewuCOD = StringUtilsStd.Standaryzuj(paczka.SymbolPaczki, true);
            list.KwotaCOD = (float)paczka.KwotaPobrania;
            if (u.NieUstawiajWartosci)
            {
                list.Wartosc = 0;
            }
            else if (u.WartoscZTransakcji)
            {
                list.Wartosc = (float)paczka.WartoscTransakcji;
            }
            else if (u.WartoscZUbezpieczenia)
            {
                list.Wartosc = (float)paczka.KwotaUbezpieczenia;
            }
            else
            {
                list.Wartosc = 0;
            }
            list.CzyUbezpieczenie = u.CzyUbezpieczenie;

            list.Odbiorca = GetOdbiorca(paczka);
            list.Nadawca = konto.DaneNadawcy ?? new KontrahentPWR();

            list.CzyMoznaNadacZwrot = u.CzyMoznaNadacZwrot;
            list.IloscPaczekWZwrocie = 1;
            list.AdresDoZwrotu = u.DomyslnyAdresDoZwrotu;
            list.CzyPaczkaZwrotna = false;
            list.KodPOPeRZwrot = konto.KodPOPeRZwrotu;
            list.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu : new KontrahentPWR();
            list.KodPoperZwrocony = string.Empty;
            list.Cena = 0;
            list.KodPSD = string.Empty;
            list.CzyOplacona = false;
        }

        /// <summary>
        /// The parcel type: MINI for a parcel no heavier than the mini limit when typing by weight
        /// is on, otherwise the default type when that is on, otherwise STANDARD.
        /// </summary>
        private static TypPaczkiPWR GetTypPaczki(RekordPaczkiSello paczka, Parametry u)
        {
            if (u.UstawiajTypPaczkiNaPodstawieWagi && paczka.WagaTowaru > 0 && paczka.WagaTowaru <= u.MaksymalnaWagaDlaUslugiMini)
            {
                return TypPaczkiPWR.MINI;
            }
            return u.UstawiajDomyslnyTypPaczki ? u.DomyslnyTypPaczki : TypPaczkiPWR.STANDARD;
        }

        /// <summary>
        /// The target point's code: with a note marker set, the text after the marker in the first
        /// note holding it (up to the end of its line); without one, or with no such note, the id of
        /// the pickup point Sello has for the parcel.
        /// </summary>
        private static string GetKodPOPeR(RekordPaczkiSello paczka, string identyfikatorNotatki)
        {
            if (!string.IsNullOrWhiteSpace(identyfikatorNotatki) && paczka.Notatki != null)
            {
                foreach (NotatkaSello notatka in paczka.Notatki.Where(n => n?.Zawartosc != null))
                {
                    int i = notatka.Zawartosc.IndexOf(identyfikatorNotatki, StringComparison.OrdinalIgnoreCase);
                    if (i < 0) continue;
                    string reszta = notatka.Zawartosc.Substring(i + identyfikatorNotatki.Length);
                    string kod = reszta.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(kod))
                    {
                        return kod.Trim(' ', ':', '\t');
                    }
                }
            }
            return paczka.GetDanePunktu()?.Id ?? string.Empty;
        }

        private static KontrahentPWR GetOdbiorca(RekordPaczkiSello paczka)
        {
            AdresSello adres = paczka.GetAdresOdbiorcy();
            return new KontrahentPWR
            {
                Email = adres.Email,
                Telefon = StringUtilsStd.OczyscTelefon(paczka.GetTelefon()),
                NazwaFirmy = !string.IsNullOrWhiteSpace(adres.Firma) ? adres.Firma : adres.NazwiskoImie,
                Imie = string.Empty,
                Nazwisko = adres.NazwiskoImie,
                KodPocztowy = adres.KodPocztowy,
                Miasto = adres.Miasto,
                Ulica = (adres.Adres1 + " " + adres.Adres2).Trim()
            };
        }

        /// <summary>
        /// The reference: fixed description (when not blank), parcel symbol, receipt number, nick,
        /// auction number, auction title and item symbols, each when switched on, joined with " ;".
        /// </summary>
        private static string GetNumerZewnetrzny(RekordPaczkiSello paczka, Parametry u)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(u.StalyOpisZawartosci)) czesci.Add(u.StalyOpisZawartosci);
            if (u.DodajNumerPaczki) czesci.Add(paczka.SymbolPaczki);
            if (u.DodajNumerParagonu) czesci.Add(paczka.NumerParagonu);
            if (u.DodajNick) czesci.Add(paczka.NickKupujacego);
            if (u.DodajNumerAukcji) czesci.Add(paczka.NumerAukcji);
            if (u.DodajTytulAukcji) czesci.Add(paczka.TytulAukcji);
            if (u.DodajSymboleTowarow) czesci.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            return Laczenie.ZlaczStringi(czesci, " ;");
        }
    }

    /// <summary>
    /// Converts a Sello parcel into a RUCH shipment for Allegro: the plain conversion plus the
    /// buyer's Allegro user id and the Allegro form (payment) id that Sello holds.
    /// </summary>
    public class SelloDoPWRAllegro
    {
        public static ListPWR Konwertuj(RekordPaczkiSello paczka, UstawieniaSelloDoPWRAllegro ustawienia, KontoPWR konto)
        {
            var list = new ListPWRAllegro();
            SelloDoPWR.Wypelnij(list, paczka, new SelloDoPWR.Parametry(ustawienia), konto, MetodaEksportuEnum.PaczkaWRuchAllegro);
            list.DaneAllegro = new DaneAllegroPwr();
            list.DaneAllegro.IdUzytkownikaAllegro = paczka.IdUzytkownikaAllegro;
            list.DaneAllegro.IdTransakcjiAllegro = paczka.IdFormularzaAllegro;
            return list;
        }
    }
}
