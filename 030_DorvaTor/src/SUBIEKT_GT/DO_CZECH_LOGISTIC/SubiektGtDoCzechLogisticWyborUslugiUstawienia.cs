/*
 * Holds the settings that pick a Czech Logistic delivery service: a list of Subiekt GT attributes
 * and a list of text-to-code mappings. Each raises PropertyChanged when it is replaced, so bound
 * views refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// How the Czech Logistic delivery method is chosen for a Subiekt GT document: the attributes whose text is
    /// read (SposobDostawy) and the mappings of that text onto a choice.
    /// </summary>
    [Serializable]
    public class SubiektGtDoCzechLogisticWyborUslugiUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public static string NAZWA_PLIKU = "subiekt_gt_czech_logistic_wybor_uslugi.xml";

        public SubiektGtDoCzechLogisticWyborUslugiUstawienia()
        {
            // Both lists start empty, so a new instance never hands out null from them, though the
            // setters still accept null.
            SposobDostawy = new List<AtrybutSubiektGtBase>();
            Mapowania = new List<TekstNaKodNazwa>();
        }

        private List<AtrybutSubiektGtBase> _sposobDostawy;
        /// <summary>
        /// Equals on a List compares references, so assigning a different list with equal contents
        /// still raises PropertyChanged, while adding items to the current list raises nothing.
        /// </summary>
        public List<AtrybutSubiektGtBase> SposobDostawy { get => _sposobDostawy; set { if (Equals(_sposobDostawy, value)) return; _sposobDostawy = value; OnPropertyChanged(nameof(SposobDostawy)); } }

        private List<TekstNaKodNazwa> _mapowania;
        public List<TekstNaKodNazwa> Mapowania { get => _mapowania; set { if (Equals(_mapowania, value)) return; _mapowania = value; OnPropertyChanged(nameof(Mapowania)); } }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute keeps subscribed handlers out of binary serialization, so views listening
        /// to the event are not written along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
