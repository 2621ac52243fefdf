/*
 * Holds two converter and settings pairs, for the WzaAllegroOnePunktOneKurier and
 * WzaAllegroOneBoxOneKurier export methods. Both converters follow the same two steps. First, the
 * base turns the Sello record, settings, account and sub-package definitions into a WZA shipment
 * list. Then, if the record has pickup point data, that point's ID is written to the recipient.
 * Each settings class is serializable and names its own fixed file, and each converter accepts
 * only its matching settings type.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.DO_WZA
{

    public class SelloDoWzaAllegroOnePunktOneKurier : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOnePunktOneKurier(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOnePunktOneKurierUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOnePunktOneKurier, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // Without point data, the recipient built by the base is returned as it is.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }

    /// <summary>
    /// Settings for the point-and-courier converter; GetNazwaPliku reads the static NAZWA_PLIKU
    /// field on each call, so it reflects any reassignment.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroOnePunktOneKurierUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOnePunktOneKurierUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_punkty_one_kurier.xml";
    }
    /// <summary>
    /// Settings for the box-and-courier converter defined next; its file name differs from the
    /// point variant's, so the two are stored apart.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroOneBoxOneKurierUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroOneBoxOneKurierUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_one_box_one_kurier.xml";
    }
    /// <summary>
    /// Same steps as the point-and-courier converter above, differing only in its settings type and
    /// the export method given to the base.
    /// </summary>
    public class SelloDoWzaAllegroOneBoxOneKurier : SelloDoWzaBase
    {
        public SelloDoWzaAllegroOneBoxOneKurier(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroOneBoxOneKurierUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja = base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroOneBoxOneKurier, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // As in the point variant, a null result from GetDanePunktu leaves the base's
            // recipient unchanged.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;


        }
    }
}
