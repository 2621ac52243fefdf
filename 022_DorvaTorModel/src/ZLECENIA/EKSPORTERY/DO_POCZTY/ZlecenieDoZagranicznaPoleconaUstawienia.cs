/*
 * Holds the user's choices for exporting orders as registered international mail: how parcel mass
 * is set, what goes into the content description, and whether poste restante is used. Each
 * property setter stores the new value and raises PropertyChanged only when the value really
 * changes. Odczytaj loads the settings from a named file in the settings location and returns a
 * fresh default instance when deserialization yields null. Zapisz writes the current instance back
 * under the same name. The event's backing field is excluded from serialization, so subscribers
 * are not saved with the settings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    [Serializable()]
    public class ZlecenieDoZagranicznaPoleconaUstawienia : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz share this name. Changing it makes previously saved settings
        /// unreachable, and defaults are used instead.
        /// </summary>
        private const String NAZWA_PLIKU = @"zlecenia_poczta_zagraniczna_polecona.xml";

        /// <summary>
        /// The three mass options are separate booleans; this class does not keep them mutually
        /// exclusive, so any combination can be stored.
        /// </summary>
        private Boolean wstawiajMaseZPozycji;
        private Boolean wstawiajMaseDomyslna;
        private Int32 domyslnaMasa;
        private Boolean nieUstawiajMasy;
        private String stalyOpis;
        private Boolean wstawiajNrPelnyDoOpisu;
        private Boolean wstawiajNrZewnetrznyDoOpisu;
        private Boolean czyPosteRestante;

        /// <summary>
        /// Defaults are mass taken from items, with both order numbers added to the description.
        /// Every other option starts false, zero or null.
        /// </summary>
        public ZlecenieDoZagranicznaPoleconaUstawienia() : base()
        {
            this.WstawiajMaseZPozycji = true;
            this.WstawiajNrPelnyDoOpisu = true;
            this.WstawiajNrZewnetrznyDoOpisu = true;
        }

        public Boolean WstawiajMaseZPozycji
        {
            get { return this.wstawiajMaseZPozycji; }
            set
            {
                // The equality guard means assigning the same value raises no event.
                if (this.wstawiajMaseZPozycji == value)
                {
                    return;
                }
                this.wstawiajMaseZPozycji = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.WstawiajMaseZPozycji)));
            }
        }

        public Boolean WstawiajMaseDomyslna
        {
            get { return this.wstawiajMaseDomyslna; }
            set
            {
                if (this.wstawiajMaseDomyslna == value)
                {
                    return;
                }
                wstawiajMaseDomyslna = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.WstawiajMaseDomyslna)));
            }
        }

        public Int32 DomyslnaMasa
        {
            get { return this.domyslnaMasa; }
            set
            {
                if (this.domyslnaMasa == value)
                {
                    return;
                }
                this.domyslnaMasa = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.DomyslnaMasa)));
            }
        }

        public Boolean NieUstawiajMasy
        {
            get { return this.nieUstawiajMasy; }
            set
            {
                if (this.nieUstawiajMasy == value)
                {
                    return;
                }
                this.nieUstawiajMasy = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.NieUstawiajMasy)));
            }
        }

        public String StalyOpis
        {
            get { return this.stalyOpis; }
            set
            {
                // Ordinal comparison treats case-only edits as changes and raises the event; null
                // compared with null counts as no change.
                if (String.Equals(this.stalyOpis, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.stalyOpis = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.StalyOpis)));
            }
        }

        public Boolean WstawiajNrPelnyDoOpisu
        {
            get { return this.wstawiajNrPelnyDoOpisu; }
            set
            {
                if (this.wstawiajNrPelnyDoOpisu == value)
                {
                    return;
                }
                this.wstawiajNrPelnyDoOpisu = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.WstawiajNrPelnyDoOpisu)));
            }
        }

        public Boolean WstawiajNrZewnetrznyDoOpisu
        {
            get { return this.wstawiajNrZewnetrznyDoOpisu; }
            set
            {
                if (this.wstawiajNrZewnetrznyDoOpisu == value)
                {
                    return;
                }
                this.wstawiajNrZewnetrznyDoOpisu = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.WstawiajNrZewnetrznyDoOpisu)));
            }
        }

        public Boolean PosteRestante
        {
            get { return this.czyPosteRestante; }
            set
            {
                if (this.czyPosteRestante == value)
                {
                    return;
                }
                this.czyPosteRestante = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(this.PosteRestante)));
            }
        }

        public static ZlecenieDoZagranicznaPoleconaUstawienia Odczytaj()
        {
            // A null result from deserialization falls back to constructor defaults, so callers
            // never receive null.
            return Serializacja.DeSerializeObject<ZlecenieDoZagranicznaPoleconaUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoZagranicznaPoleconaUstawienia();
        }

        public void Zapisz()
        {
            // Saves the whole instance, including values that were never changed from their
            // defaults.
            Serializacja.SerializeObject<ZlecenieDoZagranicznaPoleconaUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, because the attribute cannot be applied to the event itself.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the notification is simply skipped.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }
    }
}
