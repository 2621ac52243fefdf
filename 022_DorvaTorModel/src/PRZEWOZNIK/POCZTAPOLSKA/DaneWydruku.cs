/*
 * Picks the label print settings for a Poczta or Allegro shipping method: whether to send the
 * label to a printer, and the printer name. The checks run in order and the first match returns.
 * Several related methods share one pair of settings, such as the economic and priority variants
 * of a service. A method that no check covers gets a new DaneWydrukuEtykiety with no property set.
 * Adding a shipping method therefore needs its own line here, or it silently gets that empty
 * result.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.WYDRUKI;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class DaneWydruku
    {
        /// <summary>
        /// _setWydruki is only read inside a matching branch. A null settings object throws a
        /// NullReferenceException for a covered method, but not for the fallback.
        /// </summary>
        public static DaneWydrukuEtykiety Get(MetodaEksportuEnum metoda, UstawieniaWydrukuPoczty _setWydruki)
        {
            if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny || metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PoleconyWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PoleconyNazwaDrukarki };
            // All three company registered variants, including the one with no speed suffix, read
            // the same FirmowaPolecona pair.
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona || metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna || metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.FirmowaPoleconaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.FirmowaPoleconaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.BiznesowaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.BiznesowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaValrovia) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ValroviaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.ValroviaNazwaDrukarki };
            // Both courier variants read the Valrovia2021 pair, not the plain Valrovia pair read
            // on the line above. Moving either method between these two lines changes which
            // printer it uses.
            if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021 || metoda == MetodaEksportuEnum.PocztaValroviaKurierNaDzis) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.Valrovia2021WysylajDoDrukarki, NazwaDrukarki = _setWydruki.Valrovia2021NazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaPaczkaMini || metoda == MetodaEksportuEnum.PocztaPaczkaMiniPrio) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaMiniWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PaczkaMiniNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa || metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna || metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaPocztowaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PaczkaPocztowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ZagranicznaPoleconaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.ZagranicznaPoleconaNazwaDrukarki };
            // Plain (unregistered) letters print with the plain letter settings, not the
            // registered ones.
            if (metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyNazwaDrukarki };
            // Unregistered domestic letters share the plain letter printer with the lines above;
            // only the company letters use the company letter printer.
            if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyNazwaDrukarki };
            // Both variants of the company plain letter read the ListZwyklyFirmowy pair.
            if (metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny || metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyFirmowyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyFirmowyNazwaDrukarki };
            // Paczka24 and Paczka48 are not named after their settings: both read the
            // UslugaPaczkowa pair.
            if (metoda == MetodaEksportuEnum.PocztaPaczka24 || metoda == MetodaEksportuEnum.PocztaPaczka48) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.UslugaPaczkowaWysylajNaDrukarke, NazwaDrukarki = _setWydruki.UslugaPaczkowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PrzesylkaPaletowaWysylajNaDrukarke, NazwaDrukarki = _setWydruki.PrzesylkaPaletowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaGlobalExpres) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.GlobalExpresWysylajNaDrukarke, NazwaDrukarki = _setWydruki.GlobalExpresNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaZagranicznaDoUniiWysylajNaDrukarke, NazwaDrukarki = _setWydruki.PaczkaZagranicznaDoUniiNazwaDrukarki };

            // The Allegro methods read their own Allegro-prefixed settings, even where a similar
            // Poczta service has its own. For example, AllegroValroviaKurier24 uses the
            // AllegroValrovia24 pair, not Valrovia2021.
            if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroOdbiorWPunkcieWysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroOdbiorWPunkcieNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroValrovia48WysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroValrovia48NazwaDrukarki };
            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier24) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroValrovia24WysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroValrovia24NazwaDrukarki };

            if (metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroPoleconyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroPolecony4NazwaDrukarki };

            // This is reached for any method that is not listed above, including methods of other
            // carriers.
            return new DaneWydrukuEtykiety();
        }
    }
}
