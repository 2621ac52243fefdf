/*
 * Builds a return shipment from a displayed DHL shipment. The original recipient becomes the
 * sender, the expiry date is today plus the configured number of days, and content, reference,
 * sub-packages and the original number carry over. Unlike the ListDhl24 converter, this one fills
 * no default house numbers.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY
{
   public class WyswietlanyListDhlDoListZwrotnyDhl
   {      
       public static ListZwrotnyDhl Konwertuj(WyswietlanyListDhl list, KontoDhl24 konto, UstawieniaZwrotuDhl ustawienia)
       {
            ListZwrotnyDhl zwrot = new ListZwrotnyDhl();
            zwrot.ID = 0;
            zwrot.IdPms = list.ID.ToString();
            zwrot.Pms = Zrodlo.Inne;
            zwrot.NumerPms = list.NumerListu;
            zwrot.NazwaBazy = string.Empty;
            zwrot.MetodaEksportu = MetodaEksportuEnum.Dhl24Zwrot;
            zwrot.DataWygasniecia = DateTime.Today.AddDays(ustawienia.LiczbaDniWaznosciEtykietyZwrotnej);
            zwrot.Nadawca = list.Odbiorca;

            // Decided on the new sender only: exactly "PL" gives Krajowa, and anything else gives
            // Connect.
            if (zwrot.Nadawca.KodKraju == "PL")
            {
                zwrot.TypUslugi = TypUslugiZwrotuDhl.Krajowa;
            }
            else
            {
                zwrot.TypUslugi = TypUslugiZwrotuDhl.Connect;
            }

            if (konto != null)
            {
                // With an account, the return goes to its sender address copied field by field,
                // and KodKraju is always "PL" whatever that address holds.
                zwrot.Odbiorca = new KontrahentDhl24
                {
                    Email = konto.Nadawca.Email,
                    KodKraju = "PL",
                    KodPocztowy = konto.Nadawca.KodPocztowy,
                    Miasto = konto.Nadawca.Miasto,
                    Nazwa = konto.Nadawca.Nazwa,
                    Nazwisko = konto.Nadawca.Nazwisko,
                    NumerDomu = konto.Nadawca.NumerDomu,
                    NumerLokalu = konto.Nadawca.NumerLokalu,
                    Telefon = konto.Nadawca.Telefon,
                    Ulica = konto.Nadawca.Ulica
                };
            }
            else
            {
                // Without an account, the original shipment's sender becomes the return recipient.
                zwrot.Odbiorca = list.Nadawca; 
            }
            
			zwrot.Zawartosc = list.Zawartosc;
            zwrot.NumerReferencyjny = list.NumerReferencyjny;
            zwrot.NumerListuPierwotnego = list.NumerListu;
            zwrot.Podpaczki = list.Podpaczki;

            return zwrot;
        }
    }
}
