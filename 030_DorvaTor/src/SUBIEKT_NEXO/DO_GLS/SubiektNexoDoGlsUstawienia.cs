/*
 * Holds a set of export options as a serializable object that raises PropertyChanged whenever one
 * of them really changes. Every property setter first compares the new value with the stored one
 * and returns early when they match, so no event fires for a no-op assignment. The event is built
 * from the ready-made PropertyChangedEventArgs instances in ArgumentyZmian. Handlers are kept in
 * one delegate field, changed by a lock-free compare-and-swap loop and excluded from
 * serialization. A file name must be set before GetNazwaPliku is called; a blank name throws.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global

namespace DorvaTor.SUBIEKT_NEXO.DO_GLS
{
    [Serializable]
    public class SubiektNexoDoGlsUstawienia : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        #region wewnetrzne

        /// <summary>
        /// Excluded from serialization so subscribers are not written out with the settings. After
        /// deserialization this field is null until something subscribes again, which
        /// OnPropertyChanged tolerates.
        /// </summary>
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler pePropertyChanged;

        /// <summary>
        /// These initializers are the defaults of a fresh instance: currency "PLN", document number
        /// added to remarks, and weight taken from the document. The other flags start false and
        /// the other strings start null.
        /// </summary>
        private string pFDomyslnaWalutaPobrania = "PLN";
        private bool pFZaznaczajDorDo10;
        private bool pFZaznaczajDorDo12;
        private bool pFZaznaczajDostWSobote;
        private string pFStaleUwagi;
        private bool pFDodajNumerDokumentuDoUwag = true;
        private bool pFDodajNumerOryginaluDoUwag;
        /// <summary>
        /// Each instance gets its own description objects, so Uwagi and Referencja are non-null
        /// until a setter assigns null.
        /// </summary>
        private OpisNexoUstawienia pFUwagi = new OpisNexoUstawienia();
        private bool pFDodajNumerDokumentuDoRef;
        private bool pFDodajNumerOryginaluDoRef;
        private OpisNexoUstawienia pFReferencja = new OpisNexoUstawienia();
        private bool pFWagaZDokumentu = true;
        private bool pFWstawiajDomyslnaWage;
        private decimal pFDomyslnaWaga;
        private string pFDomyslneMpk;
        private string pFDomyslnyKodKraju;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add items without a null check.
        /// </summary>
        private List<AtrybutSubiektNexoBase> pFKodPunktuOdbioru = new List<AtrybutSubiektNexoBase>();
        private string pfNazwaPliku;

        #endregion

        #region publiczne

        public SubiektNexoDoGlsUstawienia()
        {
            // Field initializers run before this body, so pFUwagi already exists. The flag is set
            // on that object directly, not through the Uwagi setter, so no PropertyChanged is
            // raised for it.
            Uwagi.NumerDokumentu = true;
        }

        public string DomyslnaWalutaPobrania
        {
            get => pFDomyslnaWalutaPobrania;
            set
            {
                // The comparison is ordinal and case-sensitive. Replacing "PLN" with "pln" counts
                // as a change and raises the event, while null replacing null does not.
                if (string.Equals(pFDomyslnaWalutaPobrania, value, StringComparison.Ordinal)) return;

                pFDomyslnaWalutaPobrania = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaWalutaPobrania);
            }
        }

        public bool ZaznaczajDorDo10
        {
            get => pFZaznaczajDorDo10;
            set
            {
                if (pFZaznaczajDorDo10 == value) return;

                pFZaznaczajDorDo10 = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDorDo10);
            }
        }

        public bool ZaznaczajDorDo12
        {
            get => pFZaznaczajDorDo12;
            set
            {
                if (pFZaznaczajDorDo12 == value) return;

                pFZaznaczajDorDo12 = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDorDo12);
            }
        }

        public bool ZaznaczajDostWSobote
        {
            get => pFZaznaczajDostWSobote;
            set
            {
                if (pFZaznaczajDostWSobote == value) return;

                pFZaznaczajDostWSobote = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDostWSobote);
            }
        }

        public string StaleUwagi
        {
            get => pFStaleUwagi;
            set
            {
                if (string.Equals(pFStaleUwagi, value, StringComparison.Ordinal)) return;

                pFStaleUwagi = value;
                OnPropertyChanged(ArgumentyZmian.StaleUwagi);
            }
        }

        public bool DodajNumerDokumentuDoUwag
        {
            get => pFDodajNumerDokumentuDoUwag;
            set
            {
                if (pFDodajNumerDokumentuDoUwag == value) return;

                pFDodajNumerDokumentuDoUwag = value;
                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoUwag);
            }
        }

        public bool DodajNumerOryginaluDoUwag
        {
            get => pFDodajNumerOryginaluDoUwag;
            set
            {
                if (pFDodajNumerOryginaluDoUwag == value) return;

                pFDodajNumerOryginaluDoUwag = value;
                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoUwag);
            }
        }

        public OpisNexoUstawienia Uwagi
        {
            get => pFUwagi;
            set
            {
                // object.Equals first checks reference identity and then calls the instance's own
                // Equals. Whether two distinct description objects with the same content count as
                // equal depends on that type's Equals.
                if (Equals(pFUwagi, value)) return;

                pFUwagi = value;
                OnPropertyChanged(ArgumentyZmian.Uwagi);
            }
        }

        public bool DodajNumerDokumentuDoRef
        {
            get => pFDodajNumerDokumentuDoRef;
            set
            {
                if (pFDodajNumerDokumentuDoRef == value) return;

                pFDodajNumerDokumentuDoRef = value;
                OnPropertyChanged(ArgumentyZmian.DodajNumerDokumentuDoRef);
            }
        }

        public bool DodajNumerOryginaluDoRef
        {
            get => pFDodajNumerOryginaluDoRef;
            set
            {
                if (pFDodajNumerOryginaluDoRef == value) return;

                pFDodajNumerOryginaluDoRef = value;
                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoRef);
            }
        }

        public OpisNexoUstawienia Referencja
        {
            get => pFReferencja;
            set
            {
                if (Equals(pFReferencja, value)) return;

                pFReferencja = value;
                OnPropertyChanged(ArgumentyZmian.Referencja);
            }
        }

        public bool WagaZDokumentu
        {
            get => pFWagaZDokumentu;
            set
            {
                if (pFWagaZDokumentu == value) return;

                pFWagaZDokumentu = value;
                OnPropertyChanged(ArgumentyZmian.WagaZDokumentu);
            }
        }

        public bool WstawiajDomyslnaWage
        {
            get => pFWstawiajDomyslnaWage;
            set
            {
                if (pFWstawiajDomyslnaWage == value) return;

                pFWstawiajDomyslnaWage = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajDomyslnaWage);
            }
        }

        public decimal DomyslnaWaga
        {
            get => pFDomyslnaWaga;
            set
            {
                // Decimal equality ignores scale. With 1.0 stored, assigning 1.00 is treated as
                // equal, so the stored 1.0 stays and no event fires.
                if (decimal.Equals(pFDomyslnaWaga, value)) return;

                pFDomyslnaWaga = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaWaga);
            }
        }

        public string DomyslneMpk
        {
            get => pFDomyslneMpk;
            set
            {
                if (string.Equals(pFDomyslneMpk, value, StringComparison.Ordinal)) return;

                pFDomyslneMpk = value;
                OnPropertyChanged(ArgumentyZmian.DomyslneMpk);
            }
        }

        public string DomyslnyKodKraju
        {
            get => pFDomyslnyKodKraju;
            set
            {
                if (string.Equals(pFDomyslnyKodKraju, value, StringComparison.Ordinal)) return;

                pFDomyslnyKodKraju = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnyKodKraju);
            }
        }

        public List<AtrybutSubiektNexoBase> KodPunktuOdbioru
        {
            get => pFKodPunktuOdbioru;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a
                // different list with the same items raises the event, while adding to or removing
                // from the current list raises nothing.
                if (Equals(pFKodPunktuOdbioru, value)) return;

                pFKodPunktuOdbioru = value;
                OnPropertyChanged(ArgumentyZmian.KodPunktuOdbioru);
            }
        }

        public string GetNazwaPliku()
        {
            // A null, empty or whitespace-only name throws a plain Exception instead of returning
            // an unusable name.
            if (string.IsNullOrWhiteSpace(NazwaPliku))
                throw new Exception("Brak nazwy pliku w encji ustawień  nie można zapisać.");
            return NazwaPliku;
        }

        #endregion

        #region powiadamianie o zmianach

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler comparand;
                propertyChanged = pePropertyChanged;

                // Builds a new combined delegate and swaps it in only if the field still holds the
                // snapshot it was built from. If another thread changed the field in between,
                // CompareExchange returns that newer value, and the loop retries with it so
                // neither subscription is lost.
                do
                {
                    comparand = propertyChanged;
                    var newHandler = (System.ComponentModel.PropertyChangedEventHandler) Delegate.Combine(comparand, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref pePropertyChanged, newHandler, comparand);
                } while (propertyChanged != comparand);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler comparand;
                propertyChanged = pePropertyChanged;

                do
                {
                    comparand = propertyChanged;
                    // Delegate.Remove drops only the last matching occurrence. A handler
                    // subscribed twice stays subscribed once after one removal, and removing an
                    // absent handler leaves the list unchanged, so the loop ends after one
                    // successful swap.
                    var newHandler = (System.ComponentModel.PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange(ref pePropertyChanged, newHandler, comparand);
                } while (propertyChanged != comparand);
            }
        }

        /// <summary>
        /// Visible to derived classes and to this assembly only. It follows the same skip-if-equal
        /// rule and raises its own change event like the public settings.
        /// </summary>
        protected internal string NazwaPliku
        {
            get => pfNazwaPliku;
            set
            {
                if (string.Equals(pfNazwaPliku, value, StringComparison.Ordinal)) return;

                pfNazwaPliku = value;
                OnPropertyChanged(ArgumentyZmian.NazwaPliku);
            }
        }

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The field is read once, so a subscription change racing with this call cannot leave
            // a null reference between the check and the Invoke. With no subscribers nothing
            // happens.
            pePropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
