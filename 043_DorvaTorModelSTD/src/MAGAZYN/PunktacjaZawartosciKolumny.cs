/*
 * Serializable, bindable settings record for one content-based scoring rule. It holds an active
 * flag, a time window, a column name, a comparison mode, a ZwiekszajZnaki flag, an expected value
 * and a point count. Each setter returns early when the new value equals the old one. Otherwise it
 * stores the value and raises PropertyChanged with the matching ArgumentyZmian argument. Nothing
 * here checks that GodzinaOd precedes GodzinaDo or that NazwaKolumny names an existing column.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    /// <summary>
    /// Valrelio pai za zawartosc danego pola.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public class PunktacjaZawartosciKolumny : INotifyPropertyChanged
    {
        private bool czyAktywne;
        private DateTime godzinaOd;
        private DateTime godzinaDo;
        private string nazwaKolumny;
        private SposobPorownaniaZawartosciWPunktacji sposobPorownania;
        private bool zwiekszajZnaki;
        private string wartosc;
        private int liczbaPunktow;
        // ----------------------------------------------------------------------
        public PunktacjaZawartosciKolumny()
        {            
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Czy ta pozycja wchodzi w obliczenia punktów.
        /// </summary>
        public bool CzyAktywne
        {
            get => czyAktywne;
            set
            {
                if (czyAktywne == value) return;
                czyAktywne = value;
                RaisePropertyChanged(ArgumentyZmian.CzyAktywne);
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Czy punktacja uwzględnia godzinę w której wprowadzono pozycję. 
        /// Dzieki temu można zdefiniować że zamówienia np. wprowadzone w okresie godziny od teraz to ileś punktów, do 15 min rabat, do 1 godz rabat itd.
        /// </summary>
        public DateTime GodzinaOd
        {
            get => godzinaOd;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. So the same clock time set
                // again with a different Kind counts as unchanged and raises no event.
                if (DateTime.Equals(godzinaOd, value)) return;
                godzinaOd = value;
                RaisePropertyChanged(ArgumentyZmian.GodzinaOd); 
            }
        }
        public DateTime GodzinaDo
        {
            get => godzinaDo;
            set
            {
                // Uses the same tick-only comparison as GodzinaOd, so a value that differs only in
                // Kind is ignored.
                if (DateTime.Equals(godzinaDo, value)) return;
                godzinaDo = value;
                RaisePropertyChanged(ArgumentyZmian.GodzinaDo); 
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Nazwa kolumny w tablicy pozycji. np. "ID_USLUGI", "TMAG_PRODUCENT_NAZWA", "C_DND_XXX" itp.
        /// </summary>
        public string NazwaKolumny
        {
            get => nazwaKolumny;
            set
            {
                // The ordinal comparison is case-sensitive, so changing "ID_USLUGI" to "id_uslugi"
                // counts as a change and raises the event. Replacing null with null does not.
                if (string.Equals(nazwaKolumny, value, StringComparison.Ordinal)) return;
                nazwaKolumny = value;
                RaisePropertyChanged(ArgumentyZmian.NazwaKolumny); 
            }
        }
        // ----------------------------------------------------------------------
        public SposobPorownaniaZawartosciWPunktacji SposobPorownania
        {
            get => sposobPorownania;
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // raises the event.
                if (sposobPorownania == value) return;
                sposobPorownania = value;
                RaisePropertyChanged(ArgumentyZmian.SposobPorownania);
            }
        }
        // ----------------------------------------------------------------------
        public bool ZwiekszajZnaki
        {
            get => zwiekszajZnaki;
            set
            {
                if (zwiekszajZnaki == value) return;
                zwiekszajZnaki = value;
                RaisePropertyChanged(ArgumentyZmian.ZwiekszajZnaki);
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Oczekiwana wartość
        /// </summary>
        public string OczekiwanaWartosc
        {
            // This property is backed by the field wartosc, whose name differs from the property
            // name.
            get => wartosc;
            set
            {
                // The ordinal comparison here also treats any difference in case or accents as a
                // change.
                if (string.Equals(wartosc, value, StringComparison.Ordinal)) return;
                wartosc = value;
                RaisePropertyChanged(ArgumentyZmian.OczekiwanaWartosc);
            }
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Ile punków dostaje pozycja gdy spełni powyższe kryteria.
        /// </summary>
        public int LiczbaPunktow
        {
            get => liczbaPunktow;
            set
            {
                if (liczbaPunktow == value) return;
                liczbaPunktow = value;
                RaisePropertyChanged(ArgumentyZmian.LiczbaPunktow);
            }
        }
        #region INotify
        /// <summary>
        /// Handlers are not serialized with the object, so after deserialization PropertyChanged is
        /// null until someone subscribes again. The null-conditional call in RaisePropertyChanged
        /// then does nothing.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
