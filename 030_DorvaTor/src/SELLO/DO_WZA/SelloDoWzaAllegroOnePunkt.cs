/*
 * Pairs a converter for the WzaAllegroOnePunkt export method with its serializable settings class.
 * The base first builds the WZA shipment list from the Sello record, settings, account and
 * sub-package definitions. The converter then reads the record's pickup point and, when there is
 * one, puts its ID on the recipient. The settings class gives the fixed file name for these
 * settings.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    public class SelloDoWzaAllegroOnePunkt : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOnePunkt(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOnePunktUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOnePunkt, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            if (punktSello != null)
            {
                // This runs after the base call, so the record's point ID replaces any value the
                // base placed in IdPunktuOdbioru.
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }

    [Serializable]
    public class SelloDoWzaAllegroOnePunktUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOnePunktUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_punkt.xml";
    }
}
