/*
 * Pairs a converter for foreign DPD delivery with the settings class it takes. The converter
 * passes the Sello record, settings, account and sub-package definitions to the base with the
 * WzaAllegroDpdZaGranice export method and returns the WZA shipment list as is. The settings class
 * is serializable and reports a fixed file name for its stored settings.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    /// <summary>
    /// https://ext.allegro.pl/sandbox/dokumentacja/ugE7Y4AT/wza-konfiguracja-rozbudowana/wza-konfiguracja-rozbudowana-w-formacie-json#dpd-za-granice
    /// "serviceCode": "DPD_ZAGRANICA",
    /// </summary>
    public class SelloDoWzaAllegroDpdZaGranice :  SelloDoWzaBase
    {
        public SelloDoWzaAllegroDpdZaGranice(DorvaTor.Model.INTERFEJSY.IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroDpdZaGraniceUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument,ustawienia,konto,MetodaEksportuEnum.WzaAllegroDpdZaGranice,definicjePaczek);
        }
    }

    /// <summary>
    /// NAZWA_PLIKU is a public static field, not a constant, so any code that reassigns it changes
    /// the name GetNazwaPliku reports for every instance.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroDpdZaGraniceUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Zwraca nazwę pliku pod którym zapisane będzie ustawienie
        /// </summary>
        /// <returns></returns>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }


        /// <summary>
        /// KONSTRUKTOR
        /// </summary>
        public SelloDoWzaAllegroDpdZaGraniceUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_dpd_za_granice.xml";
    }


}
