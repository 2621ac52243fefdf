using System;

using System.ComponentModel;

using DorvaTor.Model.UTILS;

using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SELLO.KONWERTERY;

using DorvaTor.SUBIEKT_GT.INTERFEJSY;


namespace DorvaTor.Synch.S2Sgt.MODEL
{
    /// <summary>
    /// Settings for importing orders from Sello. They are serializable and raise PropertyChanged
    /// for bound views. The event itself is not serialized.
    /// </summary>
    [Serializable]
    public class ParametryImportuzSello : INotifyPropertyChanged
    {
        #region Interwal
        /// <summary>
        /// Interwał realizacji procesu - co ile sekund ma być wykonywany
        /// </summary>
        private int _Interwal;
        /// <summary>
        /// Getter /Setter właściwości "Interwal"
        /// </summary>
        public int Interwal
        {
            // Interwal is in seconds. No range check is made here, so zero or a negative value is
            // accepted as it is.
            get { return _Interwal; }
            set
            {
                if (_Interwal == value) return;
                _Interwal = value;
                RaisePropertyChanged(PropertyChangedArgs.Interwal);
            }
        }
        #endregion

        #region TylkoZDokumentemWstepnym
        /// <summary>
        /// Zaznacza czy import ma dotyczyć tylko dokumentów z dokumentem wstępnym
        /// </summary>
        private bool _TylkoZDokumentemWstepnym;
        /// <summary>
        /// Getter /Setter właściwości "TylkoZDokumentemWstepnym"
        /// </summary>
        public bool TylkoZDokumentemWstepnym
        {
            // TylkoZDokumentemWstepnym and TylkoZDokumentemKoncowym are independent, and both may
            // be true at once.
            get { return _TylkoZDokumentemWstepnym; }
            set
            {
                if (_TylkoZDokumentemWstepnym == value) return;
                _TylkoZDokumentemWstepnym = value;
                RaisePropertyChanged(PropertyChangedArgs.TylkoZDokumentemWstepnym);
            }
        }
        #endregion

        #region TylkoZDokumentemKoncowym
        /// <summary>
        /// Zaznacza czy import ma dotyczyć tylko dokumentów z dokumentem końcowym
        /// </summary>
        private bool _TylkoZDokumentemKoncowym;
        /// <summary>
        /// Getter /Setter właściwości "TylkoZDokumentemKoncowym"
        /// </summary>
        public bool TylkoZDokumentemKoncowym
        {
            get { return _TylkoZDokumentemKoncowym; }
            set
            {
                if (_TylkoZDokumentemKoncowym == value) return;
                _TylkoZDokumentemKoncowym = value;
                RaisePropertyChanged(PropertyChangedArgs.TylkoZDokumentemKoncowym);
            }
        }
        #endregion

        #region LiczbaDniWstecz
        /// <summary>
        /// Ograniczenie przeszukiwanego okresu do wskazanej liczby dni
        /// Domyślne ustawienie 0
        /// </summary>
        private int _LiczbaDniWstecz;
        /// <summary>
        /// Getter /Setter właściwości "LiczbaDniWstecz"
        /// </summary>
        public int LiczbaDniWstecz
        {
            // No range check is made. A negative number is stored as it is.
            get { return _LiczbaDniWstecz; }
            set
            {
                if (_LiczbaDniWstecz == value) return;
                _LiczbaDniWstecz = value;
                RaisePropertyChanged(PropertyChangedArgs.LiczbaDniWstecz);
            }
        }
        #endregion

        #region TylkoDokumentyNiezrealizowane
        /// <summary>
        /// Zaznacza czy import ma dotyczyć tylko dokumentów niezrealizowanych
        /// </summary>
        private bool _TylkoDokumentyNiezrealizowane;
        /// <summary>
        /// Getter /Setter właściwości "TylkoDokumentyNiezrealizowane"
        /// </summary>
        public bool TylkoDokumentyNiezrealizowane
        {
            get { return _TylkoDokumentyNiezrealizowane; }
            set
            {
                if (_TylkoDokumentyNiezrealizowane == value) return;
                _TylkoDokumentyNiezrealizowane = value;
                RaisePropertyChanged(PropertyChangedArgs.TylkoDokumentyNiezrealizowane);
            }
        }
        #endregion
        
        #region TylkoDokumentyWKategorii
        /// <summary>
        /// Zaznacza czy import ma dotyczyć tylko dokumentów we wskazanej kategorii
        /// </summary>
        private bool _TylkoDokumentyWKategorii;
        /// <summary>
        /// Getter /Setter właściwości "TylkoDokumentyWKategorii"
        /// </summary>
        public bool TylkoDokumentyWKategorii
        {
            // The flag and the category are kept separately. Clearing the flag leaves the category
            // in place, and the flag may be true while the category is null.
            get { return _TylkoDokumentyWKategorii; }
            set
            {
                if (_TylkoDokumentyWKategorii == value) return;
                _TylkoDokumentyWKategorii = value;
                RaisePropertyChanged(PropertyChangedArgs.TylkoDokumentyWKategorii);
            }
        }
        #endregion
        
        #region TylkoDokumentyWKategoriiKategoria
        /// <summary>
        /// Kategoria dokumentów, do której ograniczany jest import
        /// </summary>
        private KategoriaSubiektGt _TylkoDokumentyWKategoriiKategoria;
        /// <summary>
        /// Getter /Setter właściwości "TylkoDokumentyWKategoriiKategoria"
        /// </summary>
        public KategoriaSubiektGt TylkoDokumentyWKategoriiKategoria
        {
            get { return _TylkoDokumentyWKategoriiKategoria; }
            set
            {
                // KategoriaSubiektGt is compared with object.Equals: its own override if it has
                // one, otherwise reference identity.
                if (Equals(_TylkoDokumentyWKategoriiKategoria, value)) return;
                _TylkoDokumentyWKategoriiKategoria = value;
                RaisePropertyChanged(PropertyChangedArgs.TylkoDokumentyWKategoriiKategoria);
            }
        }
        #endregion

        #region INotifyPropertyChanged

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var e = this.PropertyChanged;
            if (e != null)
            {
                e(this, eventArgs);
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor inicjujący obiekt
        /// </summary>
        public ParametryImportuzSello()
        {
            // Defaults are a 10-second interval, only documents with an initial document, and 0
            // days back. All other flags are false and the category is null.
            Interwal = 10;
            TylkoZDokumentemWstepnym = true;
            LiczbaDniWstecz = 0;
        }
    }
}
