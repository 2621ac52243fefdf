using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroOneKurierXpress : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneKurierXpress(IWindowService windowService) : base(windowService)
        {
        }

        /// <summary>
        /// Express courier with no pickup point; the base result is returned unchanged.
        /// </summary>
        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneKurierXpressUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            return base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneKurierXpress, definicjePaczek);

        }
    }

    /// <summary>
    /// UPS courier settings live in this file beside the express converter, but are saved under
    /// their own file name.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroUpsUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroUpsUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_ups.xml";
    }

    /// <summary>
    /// DPD courier settings, saved under a file name separate from the DPD point settings.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroDpdUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroDpdUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_dpd.xml";
    }
}
