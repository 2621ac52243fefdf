/*
 * Holds choices for turning a document into a foreign parcel: default day count, return method,
 * marks such as express and poste restante, description parts, and weight and value sources. Each
 * setter stores the value and raises PropertyChanged only when it differs from the stored one, so
 * a binding writing back the same value raises nothing. GetNazwaPliku gives the fixed file name
 * the view model uses to read the object. The handler field is excluded from serialization, so a
 * deserialized instance starts without subscribers.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    [Serializable]
    public class UstawieniaDokumentSnDoPaczkaZagraniczna : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public and static, so the view model can pass it to ZPliku without an instance;
        /// GetNazwaPliku returns this same value.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_do_poczta_paczka_zagraniczna_do_unii.xml";

        /// <summary>
        /// Fields start at their defaults: zero numbers, false flags, the enum's default value and
        /// a null description.
        /// </summary>
        private int domyslnaLiczbaDni;
        private bool domyslnieTraktujValrelioPorzucona;
        private SposobZwrotuType domyslnySposobZwrotuType;
        private bool zaznacajPosteRestante;
        private bool zaznaczajEkspres;
        private bool zaznaczajUtrudniaManipulacje;
        private string stalyOpis;
        private bool dodajNumerDokumentuDoOpisu;
        private bool dodajNumerOryginaluDoOpisu;
        private bool czyMasaZDokumentu;
        private bool czyMasaDomyslna;
        private decimal masaDomyslna;
        private bool czyWartoscZDokumentu;
        private bool czyWartoscDomyslna;
        private decimal wartoscDomyslna;

        /// <summary>
        /// Explicit public parameterless constructor, so the object can be created empty and filled
        /// property by property.
        /// </summary>
        public UstawieniaDokumentSnDoPaczkaZagraniczna(){ }

        public int DomyslnaLiczbaDni
        {
            get { return domyslnaLiczbaDni; }
            set
            {
                // Compared before assigning so a repeated value raises no PropertyChanged; every
                // setter below follows this pattern.
                if (domyslnaLiczbaDni == value) return;
                domyslnaLiczbaDni = value;
                NotifyPropertyChanged(nameof(DomyslnaLiczbaDni));
            }
        }

        public bool DomyslnieTraktujValrelioPorzucona
        {
            get { return domyslnieTraktujValrelioPorzucona; }
            set
            {
                if (domyslnieTraktujValrelioPorzucona == value) return;
                domyslnieTraktujValrelioPorzucona = value;
                NotifyPropertyChanged(nameof(DomyslnieTraktujValrelioPorzucona));
            }
        }

        /// <summary>
        /// Backed by domyslnySposobZwrotuType but notifies under the property name
        /// DomyslnySposobZwrotu, which is the name bindings see.
        /// </summary>
        public SposobZwrotuType DomyslnySposobZwrotu
        {
            get { return domyslnySposobZwrotuType; }
            set
            {
                if (domyslnySposobZwrotuType == value) return;
                domyslnySposobZwrotuType = value;
                NotifyPropertyChanged(nameof(DomyslnySposobZwrotu));
            }
        }

        public bool ZaznacajPosteRestante
        {
            get { return zaznacajPosteRestante; }
            set
            {
                if (zaznacajPosteRestante == value) return;
                zaznacajPosteRestante = value;
                NotifyPropertyChanged(nameof(ZaznacajPosteRestante));
            }
        }

        public bool ZaznaczajEkspres
        {
            get { return zaznaczajEkspres; }
            set
            {
                if (zaznaczajEkspres == value) return;
                zaznaczajEkspres = value;
                NotifyPropertyChanged(nameof(ZaznaczajEkspres));
            }
        }

        public bool ZaznaczajUtrudniaManipulacje
        {
            get { return zaznaczajUtrudniaManipulacje; }
            set
            {
                if (zaznaczajUtrudniaManipulacje == value) return;
                zaznaczajUtrudniaManipulacje = value;
                NotifyPropertyChanged(nameof(ZaznaczajUtrudniaManipulacje));
            }
        }

        public string StalyOpis
        {
            get { return stalyOpis; }
            set
            {
                // string.Equals is ordinal and accepts nulls, so going from null to an empty
                // string counts as a change and notifies.
                if (string.Equals(stalyOpis, value)) return;
                stalyOpis = value;
                NotifyPropertyChanged(nameof(StalyOpis));
            }
        }

        public bool DodajNumerDokumentuDoOpisu
        {
            get { return dodajNumerDokumentuDoOpisu; }
            set
            {
                if (dodajNumerDokumentuDoOpisu == value) return;
                dodajNumerDokumentuDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }

        public bool DodajNumerOryginaluDoOpisu
        {
            get { return dodajNumerOryginaluDoOpisu; }
            set
            {
                if (dodajNumerOryginaluDoOpisu == value) return;
                dodajNumerOryginaluDoOpisu = value;
                NotifyPropertyChanged(nameof(DodajNumerOryginaluDoOpisu));
            }
        }

        /// <summary>
        /// This flag and CzyMasaDomyslna are independent: nothing here stops both being true or
        /// both false, and MasaDomyslna is kept whatever they say.
        /// </summary>
        public bool CzyMasaZDokumentu
        {
            get { return czyMasaZDokumentu; }
            set
            {
                if (czyMasaZDokumentu == value) return;
                czyMasaZDokumentu = value;
                NotifyPropertyChanged(nameof(CzyMasaZDokumentu));
            }
        }

        public bool CzyMasaDomyslna
        {
            get { return czyMasaDomyslna; }
            set
            {
                if (czyMasaDomyslna == value) return;
                czyMasaDomyslna = value;
                NotifyPropertyChanged(nameof(CzyMasaDomyslna));
            }
        }

        /// <summary>
        /// Decimals compare by value, so setting 1.00 over 1.0 raises nothing and the stored scale
        /// stays 1.0.
        /// </summary>
        public decimal MasaDomyslna
        {
            get { return masaDomyslna; }
            set
            {
                if (masaDomyslna == value) return;
                masaDomyslna = value;
                NotifyPropertyChanged(nameof(MasaDomyslna));
            }
        }

        /// <summary>
        /// Like the weight pair, CzyWartoscZDokumentu and CzyWartoscDomyslna are not kept
        /// exclusive, and WartoscDomyslna is stored regardless.
        /// </summary>
        public bool CzyWartoscZDokumentu
        {
            get { return czyWartoscZDokumentu; }
            set
            {
                if (czyWartoscZDokumentu == value) return;
                czyWartoscZDokumentu = value;
                NotifyPropertyChanged(nameof(CzyWartoscZDokumentu));
            }
        }

        public bool CzyWartoscDomyslna
        {
            get { return czyWartoscDomyslna; }
            set
            {
                if (czyWartoscDomyslna == value) return;
                czyWartoscDomyslna = value;
                NotifyPropertyChanged(nameof(CzyWartoscDomyslna));
            }
        }

        public decimal WartoscDomyslna
        {
            get { return wartoscDomyslna; }
            set
            {
                if (wartoscDomyslna == value) return;
                wartoscDomyslna = value;
                NotifyPropertyChanged(nameof(WartoscDomyslna));
            }
        }

        /// <summary>
        /// Returns the same name the view model passes to ZPliku.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region NOTIFY 

        /// <summary>
        /// Marked NonSerialized so subscribers are not written with the settings; after
        /// deserialization it is null until something subscribes.
        /// </summary>
        [NonSerialized] PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// Explicit accessors let the attribute sit on a plain delegate field; Delegate.Combine on
        /// a null field yields the new handler, and Remove yields null when the last handler
        /// leaves.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value); }
            remove { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value); }
        }

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null check covers a fresh or deserialized object with no subscribers, where
            // invoking would throw.
            if (propertyChangedHandler != null) { propertyChangedHandler(this, eventArgs); }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            // Every setter here passes nameof of its own property.
            NotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
