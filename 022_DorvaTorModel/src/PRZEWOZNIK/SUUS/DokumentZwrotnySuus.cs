/*
 * Holds one entry of document data: a boolean flag, a document number, two enum choices and a
 * free-text description. Each property raises PropertyChanged only when its new value differs from
 * the stored one. Strings compare ordinally and the boolean and enums compare by value. No
 * property depends on another, so each setter announces only its own name. The event field is left
 * out of serialization.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class DokumentZwrotnySuus : INotifyPropertyChanged
    {
        /// <summary>
        /// Field defaults apply: CzyZaznaczyc false, both strings null, and both enums at their
        /// zero value.
        /// </summary>
        public DokumentZwrotnySuus()
        {
        }

        Boolean _czyZaznaczyc;
        public Boolean CzyZaznaczyc
        {
            get { return _czyZaznaczyc; }
            set
            {
                // Setting the same boolean again raises nothing, so bindings that write back
                // unchanged values cause no event loops.
                if (_czyZaznaczyc != value)
                {
                    _czyZaznaczyc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZaznaczyc)));
                }
            }
        }

        String _numerDokumentu;
        public String NumerDokumentu
        {
            get { return _numerDokumentu; }
            set
            {
                // Case-sensitive ordinal comparison, and a switch between null and "" still raises
                // an event.
                if (!string.Equals(_numerDokumentu, value, StringComparison.Ordinal))
                {
                    _numerDokumentu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentu)));
                }
            }
        }

        ZnacznikDokumentuZwrotnegoSuus _znacznik;
        public ZnacznikDokumentuZwrotnegoSuus Znacznik
        {
            get { return _znacznik; }
            set
            {
                // Enum comparison by underlying value, so reassigning the current choice is
                // silent.
                if (_znacznik != value)
                {
                    _znacznik = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Znacznik)));
                }
            }
        }

        TypDokumentuZwrotnegoSuus _typDokumentu;
        public TypDokumentuZwrotnegoSuus TypDokumentu
        {
            get { return _typDokumentu; }
            set
            {
                if (_typDokumentu != value)
                {
                    _typDokumentu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentu)));
                }
            }
        }

        String _opis;
        public String Opis
        {
            get { return _opis; }
            set
            {
                if (!string.Equals(_opis, value, StringComparison.Ordinal))
                {
                    _opis = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
                }
            }
        }




        /// <summary>
        /// The NonSerialized target on the event's field means a deserialized instance has no
        /// handlers until they are attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
