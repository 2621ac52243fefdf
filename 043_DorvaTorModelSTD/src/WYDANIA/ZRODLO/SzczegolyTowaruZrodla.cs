/*
 * Gathers what a source reports about one product: its basic data together with barcodes, photos,
 * stock per warehouse and storage places.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Towar ze źródła razem z kodami kreskowymi, zdjęciami, stanami i miejscami magazynowymi.
    /// </summary>
    public class SzczegolyTowaruZrodla
    {
        /// <summary>
        /// The four lists start empty so they can be filled or enumerated at once; DanePodstawowe
        /// is not set here and stays null until assigned.
        /// </summary>
        public SzczegolyTowaruZrodla()
        {
            KodyKreskowe = new List<KodKreskowyTowaru>();
            Zdjecia = new List<DaneZdjeciaTowaru>();
            Stany = new List<StanTowaruWMagazynie>();
            Miejsca = new List<MiejsceMagazynowe>();
        }

        public DaneTowaru DanePodstawowe { get; set; }
        public List<KodKreskowyTowaru> KodyKreskowe { get; set; }
        public List<DaneZdjeciaTowaru> Zdjecia { get; set; }
        public List<StanTowaruWMagazynie> Stany { get; set; }
        public List<MiejsceMagazynowe> Miejsca { get; set; }
    }
}
