/*
 * Pairs a converter for the WzaAllegroOneKurierJutro export method with the serializable settings
 * it accepts. Conversion is wholly delegated: the base turns the Sello record, settings, account
 * and sub-package definitions into a WZA shipment list, which is returned untouched. The settings
 * class exposes the file name its settings are stored under.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOneKurierJutro : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneKurierJutro(IWindowService windowService) : base(windowService)
        {
        }

        /// <summary>
        /// The settings parameter is typed to this variant, so settings for another carrier cannot
        /// be passed here by mistake.
        /// </summary>
        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneKurierJutroUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneKurierJutro, definicjePaczek);

        }
    }

    [Serializable]
    public class SelloDoWzaAllegroOneKurierJutroUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOneKurierJutroUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_kurier_jutro.xml";
    }
}
