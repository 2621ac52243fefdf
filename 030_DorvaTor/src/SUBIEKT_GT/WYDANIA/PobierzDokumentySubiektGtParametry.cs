/*
 * Carries filter settings for fetching documents: single-document values, a cutoff date, a day
 * count and several lists of integer identifiers. The constructor gives every list an empty
 * instance and sets DniOd to 7, so readers can enumerate the lists without null checks unless a
 * caller later assigns null. Each setter raises PropertyChanged only when the new value differs.
 * DisplayName, Description and Browsable attributes control how a property grid presents the
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.WYDANIA {
    /// <summary>
    /// The class is Serializable while its event is not, so saved parameters keep the filter values
    /// but lose their subscribers.
    /// </summary>
    [Serializable]
    public class PobierzDokumentySubiektGtParametry : INotifyPropertyChanged {
        public PobierzDokumentySubiektGtParametry() {
            IdDokumentow = new List<int>();
            IdMagazynow = new List<int>();
            IdKategorii = new List<int>();
            TypyDokumentow = new List<int>();
            IdFlag = new List<int>();
            IdStatusowDokumentu = new List<int>();
            // DataOd is not set here and stays at default(DateTime), that is DateTime.MinValue.
            DniOd = 7;
        }

        private int _idDokumentu;
        /// <summary>
        /// Browsable(false) hides IdDokumentu, NumerPelnyDokumentu and IdDokumentow from
        /// property-grid editing, while the remaining filters stay visible.
        /// </summary>
        [Browsable(false)] 
        public int IdDokumentu {
            get => _idDokumentu;
            set {
                if (_idDokumentu == value) return;
                _idDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentu)));
            }
        }

        private string _numerPelnyDokumentu;
        [Browsable(false)] 
        public string NumerPelnyDokumentu {
            get => _numerPelnyDokumentu;
            set {
                if (string.Equals(_numerPelnyDokumentu, value)) return;
                _numerPelnyDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerPelnyDokumentu)));
            }
        }

        private List<int> _idDokumentow;
        [Browsable(false)] 
        public List<int> IdDokumentow {
            get => _idDokumentow;
            set {
                // Equals on a List<int> compares references: assigning a new list with the same
                // contents still raises the event, while Add or Remove on the current list raises
                // none.
                if (Equals(_idDokumentow, value)) return;
                _idDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentow)));
            }
        }

        private DateTime _dataOd;
        [DisplayName("Data graniczna")]
        [Description("Data od której będą importowane dokumenty")]
        public DateTime DataOd {
            get => _dataOd;
            set {
                // DateTime.Equals compares ticks only, so two values that differ only in Kind
                // count as equal and raise no event.
                if (DateTime.Equals(_dataOd, value)) return;
                _dataOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOd)));
            }
        }

        private int _dniOd;
        [DisplayName("Liczba dni wstecz")]
        [Description("Liczba dni sprzed ilu mają być importowane dokumenty")]
        public int DniOd {
            get => _dniOd;
            set {
                // There is no range check: zero or negative values are stored as given.
                if (_dniOd == value) return;
                _dniOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DniOd)));
            }
        }

        private List<int> _idMagazynow;
        [DisplayName("Id magazynów")]
        [Description("Id pojawiające się w kolumnie: dok__Dokument.dok_MagId")]
        public List<int> IdMagazynow {
            get => _idMagazynow;
            set {
                // Null is accepted here and replaces the empty list created by the constructor, so
                // readers must then handle null themselves.
                if (Equals(_idMagazynow, value)) return;
                _idMagazynow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMagazynow)));
            }
        }

        private List<int> _idKategorii;
        [DisplayName("Id kategorii")]
        [Description("Id pojawiające się w kolumnie: dok__Dokument.dok_KatId ")]
        public List<int> IdKategorii {
            get => _idKategorii;
            set {
                if (Equals(_idKategorii, value)) return;
                _idKategorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKategorii)));
            }
        }

        private List<int> _typyDokumentow;
        [DisplayName("Id typu dokumentu")]
        [Description("Id pojawiające się w kolumnie: dok__Dokument.dok_Typ")]
        public List<int> TypyDokumentow {
            get => _typyDokumentow;
            set {
                if (Equals(_typyDokumentow, value)) return;
                _typyDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypyDokumentow)));
            }
        }

        private List<int> _idFlag;
        [DisplayName("Id flag")]
        [Description("ID z tabeli: fl_Wartosc.flw_IdFlagi")]
        public List<int> IdFlag {
            get => _idFlag;
            set {
                if (Equals(_idFlag, value)) return;
                _idFlag = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFlag)));
            }
        }

        private List<int> _idStatusowDokumentu;
        [DisplayName("Id statusu")]
        [Description("Id pojawiające się w kolumnie dok__Dokument.dok_Status")]
        public List<int> IdStatusowDokumentu {
            get => _idStatusowDokumentu;
            set {
                if (Equals(_idStatusowDokumentu, value)) return;
                _idStatusowDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdStatusowDokumentu)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            // The null-conditional call skips raising when no handler is attached, as is the case
            // right after deserialization.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
