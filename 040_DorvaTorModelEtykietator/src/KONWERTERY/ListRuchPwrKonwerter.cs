/*
 * Builds a PaczkaWRuch parcel list from the source parameters, a carrier account and per-carrier
 * field values read through a SprawdzService. Problems such as a multi-package order are added to
 * the errors container rather than thrown, so a list is returned even when errors exist. Return
 * and payment settings are fixed values, except the return POPeR code and return address taken
 * from the account.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    using ENUMS = DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
    // Model
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.Etykietator.POLA;
    using DorvaTor.Model.PRZEWOZNIK.RUCH;
    using DorvaTor.Model.UTILS;
    // ModelStd
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    public static class ListRuchPwrKonwerter
    {
        public static ListPWR GetList(
            OdczytaneParametryStaleZeZrodla parametry,
            KontoPWR konto,
            IZawartoscPola pola,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var list = new ListPWR();
            // The source data is stamped with the current local time here, not with an import date
            // from the parameters.
            list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, konto);
            list.MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch;

            // Needs list.MetodaEksportu already set, since the service is given that value; moving
            // this line above the assignment would pass whatever the new list holds at that point.
            var sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, list.MetodaEksportu);

            list.NumerListu = string.Empty;
            list.NumerZamkniecia = string.Empty;
            list.DataEksportu = DateTime.MinValue;
            list.DataZamkniecia = DateTime.MinValue;

            // Specyficzne dane.
            list.KodPOPeR = sprawdz.GetTekst(IdPolaPrzewoznika.PaczkaWRuchKodPoper);
            list.KodPOPeRAlt = string.Empty;
            list.NumerZewnetrzny = sprawdz.GetTekst(IdPolaPrzewoznika.PaczkaWRuchNumerZewnetrzny);

            // Several package entries, or a single entry with a count above one, are reported.
            if (parametry.Paczki != null && (parametry.Paczki.Count > 1 || (parametry.Paczki.Count == 1 && parametry.Paczki[0].Liczba > 1)))
            {
                bledyPrzetwarzania.Add("Paczka w RUCHu nie obsługuje wielopaczkowości");
            }

            // The raw field value for this method and account is converted to TypPaczkiPWR with
            // the label "Typ przesylki" and index 0.
            var typPaczki = pola.GetWartosc(list.MetodaEksportu, IdPolaPrzewoznika.PaczkaWRuchTypPrzesylki, konto.Id);
            list.TypPaczki = sprawdz.WezEnum<ENUMS.TypPaczkiPWR>(typPaczki, "Typ przesylki", 0);

            var tytul = sprawdz.GetTekst(IdPolaPrzewoznika.PaczkaWRuchTytulPrzelewu);
            list.TytulPrzelewuCOD = StringUtils.Standaryzuj(tytul, true);
            list.KwotaCOD = (float)parametry.Parametry.KwotaPobrania;

            list.CzyUbezpieczenie = false;

            list.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            list.Nadawca = konto.DaneNadawcy ?? new KontrahentPWR();

            list.CzyMoznaNadacZwrot = false; // UWAGA: zawsze false
            list.IloscPaczekWZwrocie = 0;
            list.AdresDoZwrotu = ENUMS.AdresDoZwrotuPWR.Nadania;
            list.CzyPaczkaZwrotna = false;
            list.KodPOPeRZwrot = konto.KodPOPeRZwrotu;
            // The account's return data is used only when InneDaneZwrotu is set; otherwise an
            // empty KontrahentPWR is assigned.
            list.AdresZwrotu = konto.InneDaneZwrotu ? konto.DaneZwrotu : new KontrahentPWR();
            list.KodPoperZwrocony = string.Empty;
            list.Cena = default(float);
            list.KodPSD = string.Empty;
            list.CzyOplacona = false; // UWAGA ustawione na false.

            return list;
        }

        public static KontrahentPWR GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla odbiorca)
        {
            // The phone number is passed through StringUtils.OczyscTelefon while every other
            // recipient field is copied as read.
            return new KontrahentPWR
            {
                Email = odbiorca.Email,
                Telefon = StringUtils.OczyscTelefon(odbiorca.Telefon),
                NazwaFirmy = odbiorca.Nazwa,
                Imie = odbiorca.Imie,
                Nazwisko = odbiorca.Nazwisko,
                KodPocztowy = odbiorca.KodPocztowy,
                Miasto = odbiorca.Miejscowosc,
                Ulica = odbiorca.Ulica,
                NumerDomu = odbiorca.NumerDomu,
                NumerLokalu = odbiorca.NumerLokalu
            };
        }
    }
}
