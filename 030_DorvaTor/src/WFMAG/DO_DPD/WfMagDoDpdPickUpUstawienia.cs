/*
 * Holds the WF-Mag to DPD Pickup settings as a bindable object: DomyslneWymiary, the PaczkaDox
 * flag, and five lists of WF-Mag attributes (KodPunktu, NumerReferencyjny1, OpisPaczki,
 * Ubezpieczenie, Waga). Each setter returns early when the new value equals the current one;
 * otherwise it stores the value and raises PropertyChanged through OnPropertyChanged, so bound
 * views refresh. GetNazwaPliku supplies the file name for the IUstawienieZapisywalneDoPliku
 * contract.
 */
namespace DorvaTor.WFMAG.DO_DPD
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of WfMagDoDpdPickUpUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class WfMagDoDpdPickUpUstawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// The constructor does not set this field, so it starts at the default of its type.
        /// </summary>
        private global::DorvaTor.ModelSTD.COMMON.WymiaryCalkowitae _domyslneWymiary;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _kodPunktu;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _numerReferencyjny1;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _opisPaczki;
        private bool _paczkaDox;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _ubezpieczenie;
        private System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> _waga;

        /// <summary>
        /// Creates all five lists empty, so a new object has no null lists; DomyslneWymiary and
        /// PaczkaDox keep their defaults.
        /// </summary>
        public WfMagDoDpdPickUpUstawienia()
        {
            KodPunktu = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            NumerReferencyjny1 = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            OpisPaczki = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Ubezpieczenie = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
            Waga = new System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase>();
        }

        public global::DorvaTor.ModelSTD.COMMON.WymiaryCalkowitae DomyslneWymiary
        {
            get { return _domyslneWymiary; }
            set
            {
                // Equals(object, object) uses the type's own Equals, so a value that compares
                // equal raises no event.
                if (Equals(_domyslneWymiary, value)) return;
                _domyslneWymiary = value;
                OnPropertyChanged(nameof(DomyslneWymiary));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> KodPunktu
        {
            get { return _kodPunktu; }
            set
            {
                // For lists, Equals compares references: a new list with the same items still
                // raises the event, while adding to or removing from the current list raises
                // nothing.
                if (Equals(_kodPunktu, value)) return;
                _kodPunktu = value;
                OnPropertyChanged(nameof(KodPunktu));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> NumerReferencyjny1
        {
            get { return _numerReferencyjny1; }
            set
            {
                if (Equals(_numerReferencyjny1, value)) return;
                _numerReferencyjny1 = value;
                OnPropertyChanged(nameof(NumerReferencyjny1));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> OpisPaczki
        {
            get { return _opisPaczki; }
            set
            {
                if (Equals(_opisPaczki, value)) return;
                _opisPaczki = value;
                OnPropertyChanged(nameof(OpisPaczki));
            }
        }

        public bool PaczkaDox
        {
            get { return _paczkaDox; }
            set
            {
                // For a bool, Equals compares values, so setting the same flag again raises no
                // event.
                if (Equals(_paczkaDox, value)) return;
                _paczkaDox = value;
                OnPropertyChanged(nameof(PaczkaDox));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Ubezpieczenie
        {
            get { return _ubezpieczenie; }
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public System.Collections.Generic.List<global::DorvaTor.WFMAG.MODEL.ATRYBUTY.AtrybutWfMagBase> Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        /// <summary>
        /// A static field shared by all instances; GetNazwaPliku reads it at call time, so a change
        /// to it changes the name every instance reports.
        /// </summary>
        public static string NAZWA_PLIKU = "wfmagdodpdpickupustawienia.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target keeps the event's delegate field out of formatter serialization, so
        /// attached handlers are not written with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // With no handlers attached, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
