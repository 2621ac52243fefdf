/*
 * Holds per-file settings that map Subiekt GT attribute lists and default parcel values for WZA
 * shipments, and reports each change to listeners. Every setter compares the new value with the
 * stored one and raises PropertyChanged only when they differ, naming the property with its
 * Sciezki constant. All routes end in the PropertyChanged event through the OnPropertyChanged
 * overload that takes event arguments. Derived classes add their own properties, notify through
 * the protected helpers and supply the file name through GetNazwaPliku.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// Abstract, so only a derived settings class can be created, and each one must implement
    /// GetNazwaPliku.
    /// </summary>
    [Serializable]
    public abstract class SubiektGtDoWzaUstawieniaBase : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty list rather than null, so reading a fresh instance never yields null
        /// unless a caller assigns null.
        /// </summary>
        private List<AtrybutSubiektGtBase> referencja = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> Referencja
        {
            get => referencja;
            set
            {
                // Equals on two lists compares references, so assigning a different list with the
                // same items still raises the event. Adding to or removing from the current list
                // raises nothing, so listeners only learn of a change when the whole list is
                // replaced.
                if (Equals(referencja, value))
                    return;
                referencja = value;
                OnPropertyChanged(Sciezki.Referencja);
            }
        }

        private string numerRachunku;

        public string NumerRachunku
        {
            get => numerRachunku;
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" raises the
                // event, while assigning null over null returns without one.
                if (string.Equals(numerRachunku, value, StringComparison.Ordinal))
                    return;
                numerRachunku = value;
                OnPropertyChanged(Sciezki.NumerRachunku);
            }
        }

        private string wlascicielKonta;

        public string WlascicielKonta
        {
            get => wlascicielKonta;
            set
            {
                if (string.Equals(wlascicielKonta, value, StringComparison.Ordinal))
                    return;
                wlascicielKonta = value;
                OnPropertyChanged(Sciezki.WlascicielKonta);
            }
        }

        private List<AtrybutSubiektGtBase> liczbaPaczek = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> LiczbaPaczek
        {
            get => liczbaPaczek;
            set
            {
                if (Equals(liczbaPaczek, value))
                    return;
                liczbaPaczek = value;
                OnPropertyChanged(Sciezki.LiczbaPaczek);
            }
        }


        /// <summary>
        /// Paleta is the package type until a caller assigns another value.
        /// </summary>
        private TypPaczkiWza domyslnyTypPaczki = TypPaczkiWza.Paleta;

        public TypPaczkiWza DomyslnyTypPaczki
        {
            get => domyslnyTypPaczki;
            set
            {
                if (domyslnyTypPaczki == value)
                    return;
                domyslnyTypPaczki = value;
                OnPropertyChanged(Sciezki.DomyslnyTypPaczki);
            }
        }


        private List<AtrybutSubiektGtBase> waga = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> Waga
        {
            get => waga;
            set
            {
                if (Equals(waga, value))
                    return;
                waga = value;
                OnPropertyChanged(Sciezki.Waga);
            }
        }

        /// <summary>
        /// The three default dimensions start at 0, so assigning 0 to a fresh instance raises no
        /// event.
        /// </summary>
        private int domyslnaDlugosc;

        public int DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc == value)
                    return;
                domyslnaDlugosc = value;
                OnPropertyChanged(Sciezki.DomyslnaDlugosc);
            }
        }

        private int domyslnaSzerokosc;

        public int DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc == value)
                    return;
                domyslnaSzerokosc = value;
                OnPropertyChanged(Sciezki.DomyslnaSzerokosc);
            }
        }

        private int domyslnaWysokosc;

        public int DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc == value)
                    return;
                domyslnaWysokosc = value;
                OnPropertyChanged(Sciezki.DomyslnaWysokosc);
            }
        }

        private List<AtrybutSubiektGtBase> opisPaczki = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> OpisPaczki
        {
            get => opisPaczki;
            set
            {
                if (Equals(opisPaczki, value))
                    return;
                opisPaczki = value;
                OnPropertyChanged(Sciezki.OpisPaczki);
            }
        }

        private List<AtrybutSubiektGtBase> wartoscPaczki = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> WartoscPaczki
        {
            get => wartoscPaczki;
            set
            {
                if (Equals(wartoscPaczki, value))
                    return;
                wartoscPaczki = value;
                OnPropertyChanged(Sciezki.WartoscPaczki);
            }
        }

        private List<AtrybutSubiektGtBase> walutaWartosciPaczki = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> WalutaWartosciPaczki
        {
            get => walutaWartosciPaczki;
            set
            {
                if (Equals(walutaWartosciPaczki, value))
                    return;
                walutaWartosciPaczki = value;
                OnPropertyChanged(Sciezki.WalutaWartosciPaczki);
            }
        }

        private List<AtrybutSubiektGtBase> idPunktuMiejscaPodjecia = new List<AtrybutSubiektGtBase>();

        public List<AtrybutSubiektGtBase> IdPunktuMiejscaPodjecia
        {
            get => idPunktuMiejscaPodjecia;
            set
            {
                if (Equals(idPunktuMiejscaPodjecia, value))
                    return;
                idPunktuMiejscaPodjecia = value;
                OnPropertyChanged(Sciezki.IdPunktuMiejscaPodjecia);
            }
        }

        [field: NonSerialized]
        /// <summary>
        /// Raises PropertyChanged for the named property; the derived settings use it for their own properties.
        /// </summary>
        protected void ZmianaPropertisa(string nazwaWlasciwosci)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the calling property; the derived settings call it from their setters.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string nazwaWlasciwosci = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            propertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Each derived settings class returns the name of the file its settings belong to.
        /// </summary>
        public abstract string GetNazwaPliku();
    }
}
