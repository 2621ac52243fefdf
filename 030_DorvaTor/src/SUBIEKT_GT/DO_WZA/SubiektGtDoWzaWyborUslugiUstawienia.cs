/*
 * Stores the two lists of the WzA service choice as a file-backed setting. GetNazwaPliku hands the
 * storage layer the file name, and each list property raises PropertyChanged when the list is
 * replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// How the WzA (Wysyłam z Allegro) service is chosen for a Subiekt GT document: the attributes whose text is
    /// read (SposobDostawy) and the mappings of that text onto a choice.
    /// </summary>
    [Serializable]
    public class SubiektGtDoWzaWyborUslugiUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "subiekt_gt_wza_wybor_uslugi.xml";

        public SubiektGtDoWzaWyborUslugiUstawienia()
        {
            // Both lists start empty, so code reading a fresh object can iterate them without null
            // checks.
            SposobDostawy = new List<AtrybutSubiektGtBase>();
            Mapowania = new List<TekstNaReferencjeSposobuDostawyWza>();
        }

        private List<AtrybutSubiektGtBase> _sposobDostawy;
        /// <summary>
        /// Equals compares list references here, so assigning a new list notifies, while adding to
        /// or removing from the current list raises nothing.
        /// </summary>
        public List<AtrybutSubiektGtBase> SposobDostawy { get => _sposobDostawy; set { if (Equals(_sposobDostawy, value)) return; _sposobDostawy = value; OnPropertyChanged(nameof(SposobDostawy)); } }

        private List<TekstNaReferencjeSposobuDostawyWza> _mapowania;
        public List<TekstNaReferencjeSposobuDostawyWza> Mapowania { get => _mapowania; set { if (Equals(_mapowania, value)) return; _mapowania = value; OnPropertyChanged(nameof(Mapowania)); } }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
