/*
 * Pairs a converter for parcel locker delivery with its serializable settings class. The converter
 * passes the Sello record, settings, account and sub-package definitions to the base under the
 * WzaAllegroPaczkomaty export method. It then copies the pickup point ID from the record onto the
 * recipient when the record carries point data. The settings class reports the fixed file name
 * used to save these settings.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    /// <summary>
    /// https://ext.allegro.pl/sandbox/dokumentacja/ugE7Y4AT/wza-konfiguracja-rozbudowana/wza-konfiguracja-rozbudowana-w-formacie-json#paczkomatyinpost
    /// "name": "ALLEGRO_PAKA"
    /// </summary>
    public class SelloDoWzaAllegroPaczkomatyInpost : SelloDoWzaBase
    {
        public SelloDoWzaAllegroPaczkomatyInpost(IWindowService windowService) : base(windowService)
        {
        }

        public ListWza Konwertuj(RekordPaczkiSello dokument, SelloDoWzaAllegroPaczkomatyInpostUstawienia ustawienia,  KontoWza konto, DanePodpaczekWgDefinicjiSello definicjePaczek)
        {
            var konwersja =  base.Konwertuj(dokument, ustawienia, konto, MetodaEksportuEnum.WzaAllegroPaczkomaty, definicjePaczek);

            var punktSello = dokument.GetDanePunktu();

            // No point data means no change: the recipient keeps whatever IdPunktuOdbioru the base
            // produced, and the list is returned as is.
            if (punktSello != null)
            {
                konwersja.Odbiorca.IdPunktuOdbioru = punktSello.Id;
            }

            return konwersja;

        }
    }

    /// <summary>
    /// NAZWA_PLIKU is a mutable static field, so GetNazwaPliku reflects any reassignment.
    /// </summary>
    [Serializable]
    public class SelloDoWzaAllegroPaczkomatyInpostUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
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
        public SelloDoWzaAllegroPaczkomatyInpostUstawienia()
        {
        }

        /// <summary>
        /// Pełna nazwa pliku z ustawieniami
        /// </summary>
        public static string NAZWA_PLIKU = "sello_wza_allegro_paczkomaty_inpost_ustawienia.xml";
    }
}
