using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.FLAGI
{
    /// <summary>
    /// The parameterless constructor leaves Flaga null. Only the two-argument constructor rejects a
    /// null flag, and the Flaga setter itself accepts null.
    /// </summary>
    [Serializable]
    public class MapowanieDokumentuSubiektaGtNaFlage : INotifyPropertyChanged
    {
        private TypDokumentuSubiektGT _typDokumentu;
        private FlagaSubiektGt _flaga;

        /// <summary>
        /// Konstruktor bezparametrowy.
        /// </summary>
        public MapowanieDokumentuSubiektaGtNaFlage()
        {
        }

        /// <summary>
        /// Konstruktor inicjujący obiekt.
        /// </summary>
        /// <param name="typ">Typ dokumentu z systemu Subiekt GT.</param>
        /// <param name="flaga">Flaga, która zostanie ustawiona przy wykorzystaniu tego dokumentu.</param>
        public MapowanieDokumentuSubiektaGtNaFlage(TypDokumentuSubiektGT typ, FlagaSubiektGt flaga)
        {
            TypDokumentu = typ;
            // A null flag throws here, so this constructor never yields a mapping without a flag.
            Flaga = flaga ?? throw new ArgumentNullException("flaga");
        }


        /// <summary>
        /// Typ dokumentu w systemie GT
        /// </summary>
        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return _typDokumentu; }
            set
            {
                if (_typDokumentu == value)
                    return;

                _typDokumentu = value;
                OnPropertyChanged(ParameterName.TypDokumentu);
            }
        }


        /// <summary>
        /// Flaga stosowana w programie Subiekt GT.
        /// </summary>
        public FlagaSubiektGt Flaga
        {
            get { return _flaga; }
            set
            {
                // FlagaSubiektGt does not override Equals, so another instance with the same Id
                // still counts as a change and notifies.
                if (Equals(_flaga, value))
                    return;

                _flaga = value;
                OnPropertyChanged(ParameterName.Flaga);
            }
        }



        #region INotifyingProperty

        /// <summary>
        /// Keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
