/*
 * Pairs a converter for the WzaAllegroOneKurierDzis export method with its serializable settings
 * class. The converter hands the Sello record, settings, account and sub-package definitions to
 * the base and returns the WZA shipment list unchanged, with no pickup point step. The settings
 * class reports a fixed file name through GetNazwaPliku.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOneKurierDzis : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneKurierDzis(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneKurierDzisUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneKurierDzis, definicjePaczek);

        }
    }

    /// <summary>
    /// The file name comes from a public static field, so reassigning it affects every instance at
    /// once.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroOneKurierDzisUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOneKurierDzisUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_kurier_dzis.xml";
    }
}
