/*
 * Pairs a converter for DPD pickup-point delivery with its serializable settings class. The
 * converter lets the base build the WZA shipment list under the WzaAllegroDpdOdbiorWPunkcie export
 * method. Then, if the Sello record has point data, it sets the recipient's pickup point ID from
 * it. The settings class supplies the fixed file name for storing these settings.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaDpdOdbiorwPunkcie : SelloDoWzaBase
    {
        public SelloDoWzaDpdOdbiorwPunkcie(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaDpdOdbiorwPunkcieUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // When GetDanePunktu returns null, the point step is skipped, so the recipient data
            // from the base stands.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }

    /// <summary>
    /// NAZWA_PLIKU is public and static, so a reassignment changes the file name for every
    /// instance.
    /// </summary>
    [Serializable]
    public class SelloDoWzaDpdOdbiorwPunkcieUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaDpdOdbiorwPunkcieUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_dpd_punkty.xml";
    }
}
