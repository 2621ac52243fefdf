/*
 * Serializable settings for the Subiekt GT to Czech Logistic converter that hold two lists of
 * Subiekt GT attributes and the file name they are stored under. Each setter raises
 * PropertyChanged only when a different list object is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    /// <summary>
    /// Settings of the Subiekt GT to Czech Logistic converter for eMAG orders: the attributes the eMAG
    /// order id and the recipient country code are read from.
    /// </summary>
    [Serializable]
    public class SubiektGtDoCzechLogisticEMagUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Both lists start empty rather than null, so code reading a freshly built instance can
        /// iterate them without a null check.
        /// </summary>
        public SubiektGtDoCzechLogisticEMagUstawienia()
        {
            IdZamowieniaEMag = new List<AtrybutSubiektGtBase>();
            KodKrajuEMag = new List<AtrybutSubiektGtBase>();
        }

        private List<AtrybutSubiektGtBase> _idZamowieniaEMag;
        /// <summary>
        /// Equals on a List compares references. Adding or removing items in the current list
        /// therefore raises no notice; only assigning another list does.
        /// </summary>
        public List<AtrybutSubiektGtBase> IdZamowieniaEMag { get => _idZamowieniaEMag; set { if (Equals(_idZamowieniaEMag, value)) return; _idZamowieniaEMag = value; OnPropertyChanged(nameof(IdZamowieniaEMag)); } }

        private List<AtrybutSubiektGtBase> _kodKrajuEMag;
        public List<AtrybutSubiektGtBase> KodKrajuEMag { get => _kodKrajuEMag; set { if (Equals(_kodKrajuEMag, value)) return; _kodKrajuEMag = value; OnPropertyChanged(nameof(KodKrajuEMag)); } }

        /// <summary>
        /// Public and static but not readonly. GetNazwaPliku returns whatever it currently holds,
        /// so a change here affects every instance.
        /// </summary>
        public static string NazwaPliku = "subiekt_gt_czech_logistic_emag_ustawienia.xml";

        public string GetNazwaPliku()
        {
            return NazwaPliku;
        }

        /// <summary>
        /// The attribute targets the event's backing delegate, so the subscribers are left out when
        /// the settings are serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
