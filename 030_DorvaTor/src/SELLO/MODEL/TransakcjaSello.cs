/*
 * Holds one sales transaction as a serializable model that raises change notifications:
 * identifiers, document numbers, status, buyer and seller logins, amounts, dates, delivery and
 * payment details, three addresses, auction data, notes and the last list number. Every property
 * setter compares the incoming value with its backing field and returns early when they match.
 * Otherwise it stores the value and then calls OnPropertyChanged with the property's name.
 * Handlers are attached and detached through a lock-free add/remove on a private delegate field
 * that is not serialized, so a restored instance has no subscribers. No property is derived from
 * another; WartoscTransakcji is stored as given, not computed from WartoscProduktow and
 * WartoscDostawy.
 */
using DorvaTor.SELLO.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace DorvaTor.SELLO.MODEL
{
    [Serializable]
    public class TransakcjaSello : INotifyPropertyChanged
    {
        #region Fields

        private long _id;
        private string _nazwa;
        private long _idDokumentukWstepnego;
        private string _numerDokumentuWstepnego;
        private TypDokumentuKoncowegoSello _typDokumentuKoncowego;
        private long _idDokumentuKoncowego;
        private string _numerDokumentuKoncowego;
        private StatusTransakcji _status;
        private string _loginKupujacego;
        private string _loginSprzedajacego;
        private TypTransakcjiSello _formaPlatnosci;
        private decimal _wartoscProduktow;
        private decimal _wartoscDostawy;
        private decimal _wartoscTransakcji;
        private DateTime _dataTransakcji;
        /// <summary>
        /// Whole-number value with no unit or range check; any int, including zero or negative, is
        /// stored.
        /// </summary>
        private int _wysylkaZa;
        private DateTime _terminRealizacji;
        private string _idTransakcjiAllegro;
        private long _idSprzedawcyAllegro;
        private string _formaPlatnosciAllegro;
        private string _idDealaAllegro;
        private int _idDostawcy;
        private string _dostawca;
        private string _idSposobuDostawy;
        private string _nazwaSposobuDostawyAllegro;
        private string _sposobDostawy;
        private int _idPosrednikaPlatnosci;
        private PosrednikPlatnosciSello _posrednikPlatnosci;
        private AdresSello _transakcjaAdresDokumentu;
        private AdresSello _transakcjaAdresOdbiorcy;
        private AdresSello _transakcjaAdresPunktuOdbioru;
        private long _numerAukcji;
        private string _tytulAukcji;
        private int _sugerowanaLiczbaPaczek;
        /// <summary>
        /// Only replacing the list raises PropertyChanged; adding or removing notes in the existing
        /// list changes nothing here and notifies no one.
        /// </summary>
        private List<NotatkaSello> _notatki;
        private DateTime _dataImportu;
        private string _ostatniNumerListu;

        #endregion Fields

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Excluded from serialization so handlers are not saved with the data; after restoring,
        /// this field is null until something subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Custom accessors let add and remove run from several threads without a lock; each builds
        /// a new delegate and publishes it only if the field still holds what was read.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparandHandler;
                // Retry loop: read the current list, build the combined one, then try to swap it
                // in; repeat until no other thread changed the field in between.
                do
                {
                    original = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)
                        Delegate.Combine(original, value);
                    comparandHandler = original;
                    // CompareExchange writes newHandler only if the field still equals
                    // comparandHandler, and returns the value it found. Example: this thread reads
                    // null, another thread adds H1, then the swap finds H1, which is not null, so
                    // the loop runs again and combines with H1 instead of dropping it.
                    original = Interlocked.CompareExchange(ref _propertyChanged,
                        newHandler, comparandHandler);
                }
                while (original != comparandHandler);
            }
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler comparandHandler;
                do
                {
                    original = _propertyChanged;
                    // Delegate.Remove takes out the last occurrence of the handler; if it isn't
                    // subscribed, the same list comes back and the swap changes nothing, and
                    // removing the only handler leaves null.
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    comparandHandler = original;
                    original = Interlocked.CompareExchange(ref _propertyChanged,
                        newHandler, comparandHandler);
                }
                while (original != comparandHandler);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means a remove on another thread that sets the field to
            // null after the check cannot cause a null call.
            PropertyChangedEventHandler propertyChanged = _propertyChanged;

            // Handlers run synchronously on the setter's thread after the field is already
            // updated, so an exception from a handler reaches the setter's caller with the new
            // value kept.
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }

        #endregion INotifyPropertyChanged Members

        public long Id
        {
            get { return this._id; }
            set
            {
                // Assigning the current value again is a no-op and raises no event.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Nazwa
        {
            get { return this._nazwa; }
            set
            {
                // Ordinal comparison: case differences count as a change, two nulls are equal, and
                // null versus an empty string counts as a change and raises the event.
                if (String.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public long IdDokumentukWstepnego
        {
            get { return this._idDokumentukWstepnego; }
            set
            {
                if (_idDokumentukWstepnego == value)
                    return;
                _idDokumentukWstepnego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentukWstepnego)));
            }
        }

        public string NumerDokumentuWstepnego
        {
            get { return this._numerDokumentuWstepnego; }
            set
            {
                if (String.Equals(_numerDokumentuWstepnego, value, StringComparison.Ordinal))
                    return;
                _numerDokumentuWstepnego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuWstepnego)));
            }
        }

        public TypDokumentuKoncowegoSello TypDokumentuKoncowego
        {
            get { return this._typDokumentuKoncowego; }
            set
            {
                if (_typDokumentuKoncowego == value)
                    return;
                _typDokumentuKoncowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentuKoncowego)));
            }
        }

        /// <summary>
        /// nameof yields the lower-case name "idDokumentuKoncowego", so anything listening for this
        /// property by name must use exactly that spelling.
        /// </summary>
        public long idDokumentuKoncowego
        {
            get { return this._idDokumentuKoncowego; }
            set
            {
                if (_idDokumentuKoncowego == value)
                    return;
                _idDokumentuKoncowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(idDokumentuKoncowego)));
            }
        }

        public string NumerDokumentuKoncowego
        {
            get { return this._numerDokumentuKoncowego; }
            set
            {
                if (String.Equals(_numerDokumentuKoncowego, value, StringComparison.Ordinal))
                    return;
                _numerDokumentuKoncowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentuKoncowego)));
            }
        }

        /// <summary>
        /// Status changes are only stored and announced here; no transition between statuses is
        /// checked.
        /// </summary>
        public StatusTransakcji Status
        {
            get { return this._status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public string LoginKupujacego
        {
            get { return this._loginKupujacego; }
            set
            {
                if (String.Equals(_loginKupujacego, value, StringComparison.Ordinal))
                    return;
                _loginKupujacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LoginKupujacego)));
            }
        }

        public string LoginSprzedajacego
        {
            get { return this._loginSprzedajacego; }
            set
            {
                if (String.Equals(_loginSprzedajacego, value, StringComparison.Ordinal))
                    return;
                _loginSprzedajacego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LoginSprzedajacego)));
            }
        }

        public TypTransakcjiSello FormaPlatnosci
        {
            get { return this._formaPlatnosci; }
            set
            {
                if (_formaPlatnosci == value)
                    return;
                _formaPlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaPlatnosci)));
            }
        }

        public decimal WartoscProduktow
        {
            get { return this._wartoscProduktow; }
            set
            {
                // Decimal equality compares numeric value, not scale: with 1.0m stored, setting
                // 1.00m counts as equal, keeps 1.0m and raises nothing.
                if (_wartoscProduktow.Equals(value))
                    return;
                _wartoscProduktow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscProduktow)));
            }
        }

        public decimal WartoscDostawy
        {
            get { return this._wartoscDostawy; }
            set
            {
                if (_wartoscDostawy.Equals(value))
                    return;
                _wartoscDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDostawy)));
            }
        }

        public decimal WartoscTransakcji
        {
            get { return this._wartoscTransakcji; }
            set
            {
                // Stored on its own; changing product or delivery value leaves this amount as it
                // was.
                if (_wartoscTransakcji.Equals(value))
                    return;
                _wartoscTransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscTransakcji)));
            }
        }

        public DateTime DataTransakcji
        {
            get { return this._dataTransakcji; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so the same instant
                // tagged Local instead of Utc is treated as unchanged and the old Kind stays.
                if (_dataTransakcji.Equals(value))
                    return;
                _dataTransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataTransakcji)));
            }
        }

        public int WysylkaZa
        {
            get { return this._wysylkaZa; }
            set
            {
                if (_wysylkaZa == value)
                    return;
                _wysylkaZa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WysylkaZa)));
            }
        }

        public DateTime TerminRealizacji
        {
            get { return this._terminRealizacji; }
            set
            {
                // Same tick-only comparison as DataTransakcji; no rule ties this date to
                // DataTransakcji or WysylkaZa.
                if (_terminRealizacji.Equals(value))
                    return;
                _terminRealizacji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TerminRealizacji)));
            }
        }

        public string IdTransakcjiAllegro
        {
            get { return this._idTransakcjiAllegro; }
            set
            {
                if (String.Equals(_idTransakcjiAllegro, value, StringComparison.Ordinal))
                    return;
                _idTransakcjiAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransakcjiAllegro)));
            }
        }

        public long IdSprzedawcyAllegro
        {
            get { return this._idSprzedawcyAllegro; }
            set
            {
                if (_idSprzedawcyAllegro == value)
                    return;
                _idSprzedawcyAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedawcyAllegro)));
            }
        }

        public string FormaPlatnosciAllegro
        {
            get { return this._formaPlatnosciAllegro; }
            set
            {
                if (String.Equals(_formaPlatnosciAllegro, value, StringComparison.Ordinal))
                    return;
                _formaPlatnosciAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaPlatnosciAllegro)));
            }
        }

        public string IdDealaAllegro
        {
            get { return this._idDealaAllegro; }
            set
            {
                if (String.Equals(_idDealaAllegro, value, StringComparison.Ordinal))
                    return;
                _idDealaAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDealaAllegro)));
            }
        }

        public int IdDostawcy
        {
            get { return this._idDostawcy; }
            set
            {
                if (_idDostawcy == value)
                    return;
                _idDostawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDostawcy)));
            }
        }

        public string Dostawca
        {
            get { return this._dostawca; }
            set
            {
                if (String.Equals(_dostawca, value, StringComparison.Ordinal))
                    return;
                _dostawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dostawca)));
            }
        }

        public string IdSposobuDostawy
        {
            get { return this._idSposobuDostawy; }
            set
            {
                if (String.Equals(_idSposobuDostawy, value, StringComparison.Ordinal))
                    return;
                _idSposobuDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSposobuDostawy)));
            }
        }

        public string NazwaSposobuDostawyAllegro
        {
            get { return this._nazwaSposobuDostawyAllegro; }
            set
            {
                if (String.Equals(_nazwaSposobuDostawyAllegro, value, StringComparison.Ordinal))
                    return;
                _nazwaSposobuDostawyAllegro = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaSposobuDostawyAllegro)));
            }
        }

        public string SposobDostawy
        {
            get { return this._sposobDostawy; }
            set
            {
                if (String.Equals(_sposobDostawy, value, StringComparison.Ordinal))
                    return;
                _sposobDostawy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobDostawy)));
            }
        }

        public int IdPosrednikaPlatnosci
        {
            get { return this._idPosrednikaPlatnosci; }
            set
            {
                if (_idPosrednikaPlatnosci == value)
                    return;
                _idPosrednikaPlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPosrednikaPlatnosci)));
            }
        }

        public PosrednikPlatnosciSello PosrednikPlatnosci
        {
            get { return this._posrednikPlatnosci; }
            set
            {
                // Comparison uses the == operator of PosrednikPlatnosciSello, so what counts as
                // unchanged depends on that type.
                if (_posrednikPlatnosci == value)
                    return;
                _posrednikPlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PosrednikPlatnosci)));
            }
        }

        public AdresSello TransakcjaAdresDokumentu
        {
            get { return this._transakcjaAdresDokumentu; }
            set
            {
                // Static object.Equals returns true when both references are the same or both are
                // null, otherwise it defers to AdresSello's Equals; that method decides whether a
                // new address object with the same contents raises an event.
                if (Equals(_transakcjaAdresDokumentu, value))
                    return;
                _transakcjaAdresDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjaAdresDokumentu)));
            }
        }

        public AdresSello TransakcjaAdresOdbiorcy
        {
            get { return this._transakcjaAdresOdbiorcy; }
            set
            {
                // Same comparison as TransakcjaAdresDokumentu; each of the three address
                // properties is held independently, even when they refer to one shared object.
                if (Equals(_transakcjaAdresOdbiorcy, value))
                    return;
                _transakcjaAdresOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjaAdresOdbiorcy)));
            }
        }

        public AdresSello TransakcjaAdresPunktuOdbioru
        {
            get { return this._transakcjaAdresPunktuOdbioru; }
            set
            {
                if (Equals(_transakcjaAdresPunktuOdbioru, value))
                    return;
                _transakcjaAdresPunktuOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TransakcjaAdresPunktuOdbioru)));
            }
        }

        public long NumerAukcji
        {
            get { return this._numerAukcji; }
            set
            {
                if (_numerAukcji == value)
                    return;
                _numerAukcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerAukcji)));
            }
        }

        public string TytulAukcji
        {
            get { return this._tytulAukcji; }
            set
            {
                if (String.Equals(_tytulAukcji, value, StringComparison.Ordinal))
                    return;
                _tytulAukcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TytulAukcji)));
            }
        }

        public int SugerowanaLiczbaPaczek
        {
            get { return this._sugerowanaLiczbaPaczek; }
            set
            {
                // Any int is accepted; zero or negative counts are not rejected here.
                if (_sugerowanaLiczbaPaczek == value)
                    return;
                _sugerowanaLiczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SugerowanaLiczbaPaczek)));
            }
        }

        public List<NotatkaSello> Notatki
        {
            get => _notatki;
            set
            {
                // List<T> uses reference equality, so assigning another list with identical notes
                // still counts as a change and raises the event.
                if (Equals(_notatki, value))
                    return;
                _notatki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Notatki)));
            }
        }

        public DateTime DataImportu
        {
            get => _dataImportu;
            set
            {
                if (_dataImportu.Equals(value))
                    return;
                _dataImportu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataImportu)));
            }
        }

        public TransakcjaSello()
        {
            // Goes through the setter so _notatki starts non-null; the null field differs from the
            // new list, so the value is stored, and no handler can be attached yet. Binary
            // deserialization does not run this constructor, so the saved list, or a saved null,
            // is restored instead.
            Notatki = new List<NotatkaSello>();
        }

        public string OstatniNumerListu
        {
            get => _ostatniNumerListu;
            set
            {
                // Ordinal comparison as for the other strings; null and an empty string are
                // treated as different values.
                if (String.Equals(_ostatniNumerListu, value, StringComparison.Ordinal))
                    return;
                _ostatniNumerListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OstatniNumerListu)));
            }
        }
    }
}
