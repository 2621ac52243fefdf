/*
 * Holds filter values for fetching documents: lists of warehouse, status, category and own-flag
 * ids, document type symbols, a cutoff date, a day count, a single document's number and id, and a
 * reference column name. Each setter stores a value only when it differs from the current one,
 * then raises PropertyChanged with the property name, so editors bound through
 * INotifyPropertyChanged stay in step. The constructor gives every list property an empty list and
 * sets the day count to 7. DisplayName and Description label the editable properties, and
 * Browsable(false) hides the per-document ones from property-grid editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    [Serializable]
    public class ParametryPobieraniaDokumentowSubiektNexo: INotifyPropertyChanged
    {
        /// <summary>
        /// Because the lists are created here, callers can add ids without null checks. These
        /// assignments go through the setters and raise PropertyChanged, but no handler can be
        /// attached yet.
        /// </summary>
        public ParametryPobieraniaDokumentowSubiektNexo()
        {
            IdDokumentow = new List<Int64>();
            IdMagazynow = new List<Int32>();
            TypyDokumentow = new List<string>();
            Statusy = new List<Int32>();
            IdKategorii = new List<Int32>();
            IdFlagiWlasnej = new List<Int32>();

            // DataOd is not set here, so it stays at DateTime.MinValue, the default of its field.
            // NumerDokumentu and KolumnaReferencji stay null, and IdDokumentu stays 0.
            DniOd = 7;
        }

        private List<int> _IdMagazynow;

        [DisplayName("Id magazynów")]
        [Description("Id pojawiajace się w kolumnie: .ModelDanychContainer.Dokumenty.MagazynId")]
        public List<int> IdMagazynow
        {
            get => _IdMagazynow;
            set
            {
                // List equality is by reference. Assigning a new list with the same ids still
                // raises the event, and editing the current list in place raises none.
                if (Equals(_IdMagazynow, value)) return;
                _IdMagazynow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMagazynow)));
            }
        }

        private List<string> _TypyDokumentow;

        [DisplayName("Typy dokumentów")]
        [Description("Symbol pojawiający się w kolumnie: .ModelDanychContainer.Dokumenty.Symbol")]
        public List<string> TypyDokumentow
        {
            get => _TypyDokumentow;
            set
            {
                if (Equals(_TypyDokumentow, value)) return;
                _TypyDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypyDokumentow)));
            }
        }

        private DateTime _DataOd;

        [DisplayName("Data graniczna")]
        [Description("Data od której będą importowane dokumenty")]
        public DateTime DataOd
        {
            get => _DataOd;
            set
            {
                // Both values are boxed and compared with DateTime.Equals, which matches on ticks
                // alone. A value that differs only in DateTimeKind therefore counts as unchanged
                // and raises nothing.
                if (Equals(_DataOd, value)) return;
                _DataOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOd)));
            }
        }

        private int _DniOd;

        [DisplayName("Liczba dni od")]
        [Description("Liczba dni sprzed ilu mają być pobierane dane o dokumentach")]
        public int DniOd
        {
            get => _DniOd;
            set
            {
                if (_DniOd == value) return;
                _DniOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DniOd)));
            }
        }

        private String _NumerDokumentu;

        /// <summary>
        /// Browsable(false) keeps this property out of property-grid editors. It stays null unless
        /// it is assigned.
        /// </summary>
        [Browsable(false)]
        public String NumerDokumentu
        {
            get => _NumerDokumentu;
            set
            {
                // Ordinal comparison is case-sensitive, so changing only the letter case raises
                // the event. Two nulls count as equal.
                if (String.Equals(_NumerDokumentu, value, StringComparison.Ordinal)) return;
                _NumerDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentu)));
            }
        }

        private Int64 _IdDokumentu;

        [Browsable(false)]
        public Int64 IdDokumentu
        {
            get => _IdDokumentu;
            set
            {
                if (_IdDokumentu == value) return;
                _IdDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentu)));
            }
        }

        private List<Int64> _IdDokumentow;

        [Browsable(false)]
        public List<Int64> IdDokumentow
        {
            get => _IdDokumentow;
            set
            {
                if (Equals(_IdDokumentow, value)) return;
                _IdDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentow)));
            }
        }

        private List<int> _Statusy;

        [DisplayName("Id statusu")]
        [Description("Id pojawiające się w kolumnie: dok.ModelDanychContainer.Dokumenty.StatusDokumentuId")]
        public List<int> Statusy
        {
            get => _Statusy;
            set
            {
                if (Equals(_Statusy, value)) return;
                _Statusy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Statusy)));
            }
        }

        private List<int> _IdKategorii;

        [DisplayName("Id kategorii")]
        [Description("Id kategorii dokumentu z kolumny ModelDanychContainer.Dokumenty.KategoriaDokumentuId")]
        public List<int> IdKategorii
        {
            get => _IdKategorii;
            set
            {
                if (Equals(_IdKategorii, value)) return;
                _IdKategorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKategorii)));
            }
        }

        private List<int> _IdFlagiWlasnej;

        [DisplayName("Identyfikatory flag własnych")]
        [Description("Identyfikator pojawiający się w ModelDanychContainer.Dokumenty.Dokument_FlagaWlasna_Id")]
        public List<int> IdFlagiWlasnej
        {
            get => _IdFlagiWlasnej;
            set
            {
                if (Equals(_IdFlagiWlasnej, value)) return;
                _IdFlagiWlasnej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFlagiWlasnej)));
            }
        }

        private String _KolumnaReferencji;

        [DisplayName("Kolumna z referencją")]
        [Description("Kolumna dokumentu z której ma być wstawiona referencja dokumentu")]
        public String KolumnaReferencji
        {
            get => _KolumnaReferencji;
            set
            {
                if (String.Equals(_KolumnaReferencji, value, StringComparison.Ordinal)) return;
                _KolumnaReferencji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KolumnaReferencji)));
            }
        }
        /// <summary>
        /// Marking the backing field NonSerialized keeps subscribers out of the serialized state,
        /// so saving these parameters does not pull in the objects listening to them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first. A handler removed on another thread between
            // the null check and the call then cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
