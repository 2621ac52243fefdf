/*
 * Groups one NosnikDoWyswietlenia with the ids of its assigned documents, the document data and
 * the TowarWNosniku items, and raises PropertyChanged when any of the four is replaced. The
 * constructor starts with three empty lists and a null Nosnik. The list setters compare references
 * only, so adding to or removing from an existing list raises no event. Only assigning a different
 * list instance does, even when its contents are equal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    [Serializable]
    public class NosnikDoWyczyszczenia : INotifyPropertyChanged
    {
        public NosnikDoWyczyszczenia()
        {
            // The lists start empty rather than null, so callers can Add right after construction.
            IdPrzypisanychDokumentow = new List<long>();
            Dokumenty = new List<DaneDokumentu>();
            Towary = new List<TowarWNosniku>();
        }

        private NosnikDoWyswietlenia _Nosnik;
        public NosnikDoWyswietlenia Nosnik
        {
            get
            {
                return _Nosnik;
            }
            set
            {
                // The static object.Equals handles null on either side and then uses
                // NosnikDoWyswietlenia's own Equals.
                if (Equals(_Nosnik, value))
                {
                    return;
                }

                _Nosnik = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nosnik)));
            }
        }

        private List<long> _IdPrzypisanychDokumentow;
        public List<long> IdPrzypisanychDokumentow
        {
            get
            {
                return _IdPrzypisanychDokumentow;
            }
            set
            {
                // List<long> does not override Equals, so this is a reference check. A new list
                // holding the same ids still replaces the old one and raises the event.
                if (Equals(_IdPrzypisanychDokumentow, value))
                {
                    return;
                }

                _IdPrzypisanychDokumentow = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdPrzypisanychDokumentow)));
            }
        }

        private List<DaneDokumentu> _Dokumenty;
        public List<DaneDokumentu> Dokumenty
        {
            get
            {
                return _Dokumenty;
            }
            set
            {
                if (Equals(_Dokumenty, value))
                {
                    return;
                }

                _Dokumenty = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Dokumenty)));
            }
        }

        private List<TowarWNosniku> _Towary;
        public List<TowarWNosniku> Towary
        {
            get
            {
                return _Towary;
            }
            set
            {
                if (Equals(_Towary, value))
                {
                    return;
                }

                _Towary = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Towary)));
            }
        }

        #region  INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the delegate into a local before the null check, so the invocation is not affected
        /// by a concurrent unsubscribe.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
