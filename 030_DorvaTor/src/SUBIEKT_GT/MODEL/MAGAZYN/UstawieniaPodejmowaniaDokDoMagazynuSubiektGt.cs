/*
 * Holds the settings that select which documents are fetched into a warehouse: document types,
 * warehouses, flags, categories and document statuses, each kept as a list. The settings are saved
 * to and read from a file whose name comes from GetNazwaPliku. Every list setter raises
 * PropertyChanged only when a different list object is assigned. Adding or removing items in an
 * existing list changes the contents without any notification. The constructor creates four of the
 * six lists, and the other two start as null.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    [Serializable]
    public class UstawieniaPodejmowaniaDokDoMagazynuSubiektGt : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public, static and not read-only, so assigning it changes the name that GetNazwaPliku
        /// returns for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_magazyn_podejmowanie_ustawienia.xml";

        private List<TypDokumentuSubiektGT> pobieraneDokumenty;

        private List<string> aktywneMagazyny;

        private List<MagazynSubiektGt> magazyny;

        private List<string> aktywneFlagi;

        private List<KategoriaSubiektGt> aktywneKategorie;

        private List<StatusDokumentuSubiektGt> aktywneStatusyDokumentu;

        /// <summary>
        /// Excluded from serialization, so a deserialized instance has no listeners until they
        /// subscribe again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public List<TypDokumentuSubiektGT> PobieraneDokumenty
        {
            get
            {
                return this.pobieraneDokumenty;
            }
            set
            {
                // For List<T>, object.Equals compares references: assigning a new list with the
                // same items still raises the event, while reassigning the same list object does
                // not.
                if (object.Equals(this.pobieraneDokumenty, value))
                {
                    return;
                }
                this.pobieraneDokumenty = value;
                this.OnPropertyChanged(ArgumentyZmian.PobieraneDokumenty);
            }
        }

        public List<string> AktywneMagazyny
        {
            get
            {
                return this.aktywneMagazyny;
            }
            set
            {
                // The constructor leaves this list null, so code reading it must allow for null
                // until a list is assigned.
                if (object.Equals(this.aktywneMagazyny, value))
                {
                    return;
                }
                this.aktywneMagazyny = value;
                this.OnPropertyChanged(ArgumentyZmian.AktywneMagazyny);
            }
        }

        public List<MagazynSubiektGt> Magazyny
        {
            get
            {
                return this.magazyny;
            }
            set
            {
                // Also left null by the constructor, so it stays null until a list is assigned.
                if (object.Equals(this.magazyny, value))
                {
                    return;
                }
                this.magazyny = value;
                this.OnPropertyChanged(ArgumentyZmian.Magazyny);
            }
        }

        public List<string> AktywneFlagi
        {
            get
            {
                return this.aktywneFlagi;
            }
            set
            {
                if (object.Equals(this.aktywneFlagi, value))
                {
                    return;
                }
                this.aktywneFlagi = value;
                this.OnPropertyChanged(ArgumentyZmian.AktywneFlagi);
            }
        }

        public List<KategoriaSubiektGt> AktywneKategorie
        {
            get
            {
                return this.aktywneKategorie;
            }
            set
            {
                if (object.Equals(this.aktywneKategorie, value))
                {
                    return;
                }
                this.aktywneKategorie = value;
                this.OnPropertyChanged(ArgumentyZmian.AktywneKategorie);
            }
        }

        public List<StatusDokumentuSubiektGt> AktywneStatusyDokumentu
        {
            get
            {
                return this.aktywneStatusyDokumentu;
            }
            set
            {
                if (object.Equals(this.aktywneStatusyDokumentu, value))
                {
                    return;
                }
                this.aktywneStatusyDokumentu = value;
                this.OnPropertyChanged(ArgumentyZmian.AktywneStatusyDokumentu);
            }
        }

        /// <summary>
        /// Returns the static field's current value, not one fixed per instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free subscribe: combine with the handler just read and store the result only if
            // the field is unchanged, otherwise retry with the value another thread stored.
            add
            {
                var current = this.propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, combined, previous);
                } while (current != previous);
            }
            remove
            {
                // Mirror of add; removing the last handler sets the field back to null.
                var current = this.propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var removed = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, removed, previous);
                } while (current != previous);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps a concurrent unsubscribe from turning the delegate null between
            // the check and the call.
            var handler = this.propertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// Each assignment replaces null with a new list, so each raises PropertyChanged, but no
        /// handler can be attached yet. Only these four lists start empty; AktywneMagazyny and
        /// Magazyny stay null.
        /// </summary>
        public UstawieniaPodejmowaniaDokDoMagazynuSubiektGt()
        {
            this.PobieraneDokumenty = new List<TypDokumentuSubiektGT>();
            this.AktywneFlagi = new List<string>();
            this.AktywneKategorie = new List<KategoriaSubiektGt>();
            this.AktywneStatusyDokumentu = new List<StatusDokumentuSubiektGt>();
        }
    }
}
