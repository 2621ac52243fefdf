/*
 * Describes one custom field: its display name, field kind, document type, column name, a query
 * string and a dictionary id, plus two independent flags. Values can be set one at a time through
 * the bindable setters, or all at once through the six-argument constructor. CzySlownikoweLubSql
 * reports whether the kind is one of two enum values. Setters raise PropertyChanged only on real
 * changes, and the handler list is kept out of serialization. Instances fill the address slots of
 * MapowanieAdresuZPolWlasnych and the PoleWlasne slot of MapowaniePolaZDokumentem.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class PoleWlasneSubiektGT : INotifyPropertyChanged
    {
        /// <summary>
        /// This constructor leaves all strings null, both enums at their zero values and both flags
        /// false. MapowanieAdresuZPolWlasnych uses this form for its empty slots.
        /// </summary>
        public PoleWlasneSubiektGT()
        {

        }

        /// <summary>
        /// Parameters map by meaning, not by order of assignment: nazwaPola to Nazwa, typPola to
        /// Typ, docType to TypDokumentu, fieldColumnName to NazwaKolumny, select to Zapytanie and
        /// sloId to IdSlownika. The values go through the setters, but a new object has no
        /// subscribers, so no event is seen. The two flags are not parameters and stay false.
        /// </summary>
        public PoleWlasneSubiektGT(string nazwaPola, TypPolaWlasnegoSubiektGT typPola, TypDokumentuSubiektGT docType, string fieldColumnName, string select, string sloId)
        {
            NazwaKolumny = fieldColumnName;
            TypDokumentu = docType;
            Nazwa = nazwaPola;
            Typ = typPola;
            Zapytanie = select;
            IdSlownika = sloId;
        }

        private string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                    return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        private TypPolaWlasnegoSubiektGT typPola;
        public TypPolaWlasnegoSubiektGT Typ
        {
            get { return typPola; }
            set
            {
                if (typPola == value)
                    return;

                typPola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        private TypDokumentuSubiektGT typDokumentu;
        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return typDokumentu; }
            set
            {
                if (typDokumentu == value)
                    return;

                typDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentu)));
            }
        }

        private string nazwaKolumny;
        public string NazwaKolumny
        {
            get { return nazwaKolumny; }
            set
            {
                if (string.Equals(nazwaKolumny, value, StringComparison.Ordinal))
                    return;
                nazwaKolumny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKolumny)));
            }
        }

        /// <summary>
        /// The query is held as text only; this class neither runs it nor checks it.
        /// </summary>
        private string zapytanie;
        public string Zapytanie
        {
            get { return zapytanie; }
            set
            {
                if (string.Equals(zapytanie, value, StringComparison.Ordinal))
                    return;
                zapytanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zapytanie)));
            }
        }

        private string idSlownika;
        public string IdSlownika
        {
            get { return idSlownika; }
            set
            {
                if (string.Equals(idSlownika, value, StringComparison.Ordinal))
                    return;
                idSlownika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSlownika)));
            }
        }

        /// <summary>
        /// This flag is independent of CzyPoleDokumentu; nothing here stops both being true or both
        /// being false.
        /// </summary>
        private bool czyPoleTowaru;
        public bool CzyPoleTowaru
        {
            get { return czyPoleTowaru; }
            set
            {
                if (czyPoleTowaru == value)
                    return;
                czyPoleTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPoleTowaru)));
            }
        }

        private bool czyPoleDokumentu;
        public bool CzyPoleDokumentu
        {
            get { return czyPoleDokumentu; }
            set
            {
                if (czyPoleDokumentu == value)
                    return;
                czyPoleDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPoleDokumentu)));
            }
        }

        /// <summary>
        /// Returns true only for the Slownikowe and SQL kinds; any other value of Typ gives false.
        /// </summary>
        public bool CzySlownikoweLubSql() => Typ == TypPolaWlasnegoSubiektGT.Slownikowe || Typ == TypPolaWlasnegoSubiektGT.SQL;


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after storing its new value, so handlers read the updated
        /// property.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
