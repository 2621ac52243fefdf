/*
 * Pairs a converter for the WzaAllegroOneBoxOneKurierDzis export method with its serializable
 * settings class. The converter lets the base build the WZA shipment list from the Sello record,
 * settings, account and sub-package definitions. Then, if the record carries pickup point data, it
 * copies that point's ID onto the recipient. The settings class names a fixed file for storing
 * these settings.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroOneBoxOneKurierDzis : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneBoxOneKurierDzis(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // When GetDanePunktu gives null, the point step is skipped and the base result is
            // returned unchanged.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }

    [Serializable]
    public class SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_box_one_kurier_dzis.xml";
    }
}
