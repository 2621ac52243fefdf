/*
 * Holds the criteria for searching trade documents for a warehouse, as plain settable values. Each
 * property setter raises PropertyChanged only when the new value differs, so bound views refresh
 * once per real change.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN
{
    /// <summary>
    ///     Parametry wyszukiwania dokumentów handlowych Subiekt GT do magazynu
    /// </summary>
    [Serializable]
    public class ParametryWyszukiwaniaDokDoMagazynuSubiekGt : System.ComponentModel.INotifyPropertyChanged
    {
        #region PROP

        string symbolMagazynu;
        /// <summary>
        /// Strings are compared by value here, so assigning an equal string raises no event. Every
        /// property below follows the same guarded pattern.
        /// </summary>
        public string SymbolMagazynu { get { return symbolMagazynu; } set { if (symbolMagazynu != value) { symbolMagazynu = value; this.OnPropertyChanged(nameof(SymbolMagazynu)); } } }
        string idMagazynu;
        public string IdMagazynu { get { return idMagazynu; } set { if (idMagazynu != value) { idMagazynu = value; this.OnPropertyChanged(nameof(IdMagazynu)); } } }

        string flaga;
        public string Flaga { get { return flaga; } set { if (flaga != value) { flaga = value; this.OnPropertyChanged(nameof(Flaga)); } } }

        int idKategorii;
        public int IdKategorii { get { return idKategorii; } set { if (idKategorii != value) { idKategorii = value; this.OnPropertyChanged(nameof(IdKategorii)); } } }

        long id;
        public long Id { get { return id; } set { if (id != value) { id = value; this.OnPropertyChanged(nameof(Id)); } } }

        string numerPelnyDokumentu;
        public string NumerPelnyDokumentu { get { return numerPelnyDokumentu; } set { if (numerPelnyDokumentu != value) { numerPelnyDokumentu = value; this.OnPropertyChanged(nameof(NumerPelnyDokumentu)); } } }
        string numerKolejnyDokumentu;
        public string NumerKolejnyDokumentu { get { return numerKolejnyDokumentu; } set { if (numerKolejnyDokumentu != value) { numerKolejnyDokumentu = value; this.OnPropertyChanged(nameof(NumerKolejnyDokumentu)); } } }
        string numerOryginalu;
        public string NumerOryginalu { get { return numerOryginalu; } set { if (numerOryginalu != value) { numerOryginalu = value; this.OnPropertyChanged(nameof(NumerOryginalu)); } } }

        string podtytul;
        public string Podtytul { get { return podtytul; } set { if (podtytul != value) { podtytul = value; this.OnPropertyChanged(nameof(Podtytul)); } } }

        #endregion //PROP

        #region IMPNOTIFYPROPERTYCHANGED

        /// <summary>
        /// Keeping the event's backing field out of binary serialization means handlers and their
        /// subscriber objects are never saved or copied with the criteria, and listeners need not
        /// be serializable.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers the event is null and the method does nothing. Otherwise it passes
        /// this instance and the property name, which callers take from nameof so that renames stay
        /// consistent.
        /// </summary>
        protected void OnPropertyChanged(string name) { if(PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name)); } }

        #endregion
    }
}
