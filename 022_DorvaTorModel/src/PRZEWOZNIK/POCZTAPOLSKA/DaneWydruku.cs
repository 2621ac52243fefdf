using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.WYDRUKI;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class DaneWydruku
    {
        /// <summary>
        /// Maps each shipping method to the settings pair that says whether to print at once and on
        /// which printer. Checks run top to bottom and the first match wins, so a method listed
        /// twice takes its first mapping.
        /// </summary>
        public static DaneWydrukuEtykiety Get(MetodaEksportuEnum metoda, UstawieniaWydrukuPoczty _setWydruki)
        {
            if (metoda == MetodaEksportuEnum.puc_firmowa_polecony_24 || metoda == MetodaEksportuEnum.puc_firmowa_polecony_48) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PoleconyWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PoleconyNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_polecony_24_kopia || metoda == MetodaEksportuEnum.puc_firmowa_polecony_48_kopia || metoda == MetodaEksportuEnum.puc_firmowa_polecony_ePrzesylka) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.FirmowaPoleconaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.FirmowaPoleconaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_kurier_48_kopia) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.BiznesowaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.BiznesowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.AllegroPocztLabels) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ValroviaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.ValroviaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.GabarytValroviaGpLabel) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.Valrovia2021WysylajDoDrukarki, NazwaDrukarki = _setWydruki.Valrovia2021NazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_PaczkaMini || metoda == MetodaEksportuEnum.puc_firmowa_PaczkaMini_za_pobraniem) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaMiniWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PaczkaMiniNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_paczka_pocztowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaPocztowaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.PaczkaPocztowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_polecony_zagraniczny) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ZagranicznaPoleconaWysylajDoDrukarki, NazwaDrukarki = _setWydruki.ZagranicznaPoleconaNazwaDrukarki };
            // Both tracked-letter variants print with the plain letter settings, not the
            // registered ones.
            if (metoda == MetodaEksportuEnum.art_Polecony_24_48 || metoda == MetodaEksportuEnum.puc_Polecony_24_48) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyNazwaDrukarki };
            // Return receipt forms A and B share the plain letter printer with the lines above;
            // only their copy variants use the company letter printer.
            if (metoda == MetodaEksportuEnum.puc_firmowa_zpo_a || metoda == MetodaEksportuEnum.puc_firmowa_zpo_b) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_zpo_a_kopia || metoda == MetodaEksportuEnum.puc_firmowa_zpo_b_kopia) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.ListZwyklyFirmowyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.ListZwyklyFirmowyNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_Us_paczkowa || metoda == MetodaEksportuEnum.puc_firmowa_Us_paczkowa_bez_konf) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.UslugaPaczkowaWysylajNaDrukarke, NazwaDrukarki = _setWydruki.UslugaPaczkowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_przesylka_paletowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PrzesylkaPaletowaWysylajNaDrukarke, NazwaDrukarki = _setWydruki.PrzesylkaPaletowaNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.puc_firmowa_globalexpress) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.GlobalExpresWysylajNaDrukarke, NazwaDrukarki = _setWydruki.GlobalExpresNazwaDrukarki };
            // Both of these methods share the settings for parcels sent abroad within the Union.
            if (metoda == MetodaEksportuEnum.maliPA || metoda == MetodaEksportuEnum.maxPA) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.PaczkaZagranicznaDoUniiWysylajNaDrukarke, NazwaDrukarki = _setWydruki.PaczkaZagranicznaDoUniiNazwaDrukarki };

            if (metoda == MetodaEksportuEnum.allegroOdbiorWPunkcie) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroOdbiorWPunkcieWysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroOdbiorWPunkcieNazwaDrukarki };
            if (metoda == MetodaEksportuEnum.allegroValrovia48) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroValrovia48WysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroValrovia48NazwaDrukarki };
            if (metoda == MetodaEksportuEnum.AllegroValrovia24) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroValrovia24WysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroValrovia24NazwaDrukarki };

            // The print flag and the printer name here come from differently named settings, so
            // they can be set apart.
            if (metoda == MetodaEksportuEnum.AllegroPoleconaPrzesylkaPocztowa) return new DaneWydrukuEtykiety { WysylajDoDrukarki = _setWydruki.AllegroPoleconyWysylajNaDrukarke, NazwaDrukarki = _setWydruki.AllegroPolecony4NazwaDrukarki };

            // A method with no mapping gets empty print settings rather than an error.
            return new DaneWydrukuEtykiety();
        }
    }
}
