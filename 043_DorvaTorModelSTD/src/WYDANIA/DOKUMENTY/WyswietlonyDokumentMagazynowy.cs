/*
 * Wraps a DaneDokumentu for display along with its assigned operator, source, NazwyNosnikow,
 * scenario and synchronization data. PropertyChanged is raised whenever one of these values
 * actually changes. Each setter compares the new value with the stored one and returns early when
 * they are equal, so bindings are not notified of no-op assignments. The document is fixed at
 * construction and cannot be null. CzyMoznaWydac checks whether it may be issued to an operator,
 * using the Wydanie allowed-state list from StanDokumentuHelpers.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class WyswietlonyDokumentMagazynowy : INotifyPropertyChanged
    {
        private DaneDokumentu _dokument;
        private DorvaTor.ModelSTD.UZYTKOWNICY.DaneUzytkownika _przypisanyOperator;
        private DorvaTor.ModelSTD.WYDANIA.ZRODLO.DaneZrodlaDokumentow _referencjaZrodla;
        private String _nazwyNosnikow;
        private DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwa _scenariusz;
        private DorvaTor.ModelSTD.WYDANIA.ZRODLO.DaneSynchronizacji _synchronizacja;

        public WyswietlonyDokumentMagazynowy(DaneDokumentu wydanie)
        {
            // Null throws ArgumentNullException named "wydanie". Going through the setter raises
            // PropertyChanged, but no handler can be attached yet during construction, so nobody
            // is notified.
            this.Dokument = wydanie ?? throw new ArgumentNullException("wydanie");
        }
        public DaneDokumentu Dokument
        {
            get
            {
                return this._dokument;
            }
            private set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the value's
                // Equals, so assigning an equal instance raises no event.
                if (object.Equals(this._dokument, value))
                    return;
                this._dokument = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dokument)));
            }
        }

        public DorvaTor.ModelSTD.UZYTKOWNICY.DaneUzytkownika PrzypisanyOperator
        {
            get
            {
                return this._przypisanyOperator;
            }
            set
            {
                if (object.Equals(this._przypisanyOperator, value))
                    return;
                this._przypisanyOperator = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzypisanyOperator)));
            }
        }

        public DorvaTor.ModelSTD.WYDANIA.ZRODLO.DaneZrodlaDokumentow ReferencjaZrodla
        {
            get
            {
                return this._referencjaZrodla;
            }
            set
            {
                if (object.Equals(this._referencjaZrodla, value))
                    return;
                this._referencjaZrodla = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReferencjaZrodla)));
            }
        }
        public String NazwyNosnikow
        {
            get
            {
                return this._nazwyNosnikow;
            }
            set
            {
                // Ordinal comparison is case-sensitive and treats null and "" as different, so
                // either change raises the event.
                if (string.Equals(_nazwyNosnikow, value, StringComparison.Ordinal))
                    return;
                this._nazwyNosnikow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwyNosnikow)));
            }
        }
        public DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownikaNazwa Scenariusz
        {
            get
            {
                return this._scenariusz;
            }
            set
            {
                if (object.Equals(this._scenariusz, value))
                    return;
                this._scenariusz = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Scenariusz)));
            }
        }


        public DorvaTor.ModelSTD.WYDANIA.ZRODLO.DaneSynchronizacji Synchronizacja
        {
            get
            {
                return this._synchronizacja;
            }
            set
            {
                if (object.Equals(this._synchronizacja, value))
                    return;
                this._synchronizacja = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Synchronizacja)));
            }
        }

        /// <summary>
        /// Returns true when bledy stays empty. A fresh list is created on every call. For example,
        /// Stan Kompletowane adds one message and returns false, while Stan Brak returns true.
        /// </summary>
        public bool CzyMoznaWydac(out List<string> bledy)
        {
            bledy = new List<string>();
          

            if (this.Dokument.Rodzaj == RodzajDokumentu.Wydanie)
            {
                if (StanDokumentuHelpers.GetDozwoloneStanyWydaniaDoWydaniaNaOperatora().Contains(this.Dokument.Stan) == false)
                {
                    bledy.Add($"Nie można wydać dokumentu o statusie: {this.Dokument.Stan.GetOpisAlboWartosc()}");
                }
               
            }
            else
            {
                // Any kind other than Wydanie, including Przyjecie, throws instead of returning
                // false, so the caller gets no bledy list back.
                throw new Exception($"Brak mechanizmu sprawdzenia czy dokument o rodzaju: {this.Dokument.Rodzaj} może być wydany na operatora");
            }

            return bledy.Any() == false;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's backing delegate, keeping
        /// subscribers out of binary serialization of this object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber detaching between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler == null)
                return;
            handler(this, eventArgs);
        }
    }
}
