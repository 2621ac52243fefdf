/*
 * Holds the settings object for taking Subiekt GT documents into orders: a default priority, a
 * default ordering party's id and text, two switches, and six lists of dictionary mappings. Every
 * property setter compares the new value with the stored one and raises PropertyChanged only on a
 * real change, so bound views refresh just when needed. The static Odczytaj loads a saved instance
 * from a fixed file name in the settings location and falls back to a fresh default object, while
 * Zapisz writes the current instance back to the same place.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    /// <summary>
    /// The class is marked serializable, but its event's backing field is excluded at the event
    /// declaration, so subscribers are never written out with the settings.
    /// </summary>
    [Serializable]
    public class SubiektGTDoZlecenie : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this one name, so they always read and write the same
        /// settings file.
        /// </summary>
        const string NAZWA_PLIKU = "subiekt_gt_zlecenie_ustawienia.xml";

        private WartoscSlownika domyslnyPriorytet;
        private int idDomyslnegoZleceniodawcy;
        private string daneDomyslnegoZleceniodawcy;
        private bool wstawiajVATZAsortymentuValrelioNieMaWPozycji;
        private bool przenosUwagiZDokumentuDoKomentarza;

        private List<MapowanieSlownika> mapowanieRodzajuAdresow;
        private List<MapowanieSlownika> mapowanieRodzajuZlecenia;
        private List<MapowanieSlownika> mapowanieRodzajuKontrahenta;
        private List<MapowanieSlownika> mapowaniePlatnosci;
        private List<MapowanieStawkiVAT> mapowanieStawekVAT;
        private List<MapowanieSlownika> mapowanieAsortymentu;

        /// <summary>
        /// Every list starts empty and the priority starts as a new WartoscSlownika, so a fresh
        /// instance, which is also Odczytaj's fallback, exposes no null members. The setters raise
        /// PropertyChanged here, but no handler can be attached yet, so those calls do nothing.
        /// </summary>
        public SubiektGTDoZlecenie()
        {
            DomyslnyPriorytet = new WartoscSlownika();
            MapowanieRodzajuAdresow = new List<MapowanieSlownika>();
            MapowanieRodzajuZlecenia = new List<MapowanieSlownika>();
            MapowanieRodzajuKontrahenta = new List<MapowanieSlownika>();
            MapowaniePlatnosci = new List<MapowanieSlownika>();
            MapowanieStawekVAT = new List<MapowanieStawkiVAT>();
            MapowanieAsortymentu = new List<MapowanieSlownika>();
        }

        #region PROPERTIES

        public WartoscSlownika DomyslnyPriorytet
        {
            get => domyslnyPriorytet;
            set
            {
                // The static object.Equals accepts null on either side and then defers to the
                // value's own Equals, so assigning an equal value raises no event.
                if(Equals(domyslnyPriorytet, value))
                    return;

                domyslnyPriorytet = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyPriorytet)));
            }
        }

        public int IdDomyslnegoZleceniodawcy
        {
            get => idDomyslnegoZleceniodawcy;
            set
            {
                // Assigning the current id again, for example 5 over 5, returns early and raises
                // no event.
                if(idDomyslnegoZleceniodawcy == value)
                    return;

                idDomyslnegoZleceniodawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDomyslnegoZleceniodawcy)));
            }
        }

        public string DaneDomyslnegoZleceniodawcy
        {
            get => daneDomyslnegoZleceniodawcy;
            set
            {
                // Ordinal comparison is case-sensitive, so "abc" over "ABC" counts as a change,
                // while null over null does not.
                if(string.Equals(daneDomyslnegoZleceniodawcy, value, StringComparison.Ordinal))
                    return;

                daneDomyslnegoZleceniodawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneDomyslnegoZleceniodawcy)));
            }
        }

        public bool WstawiajVATZAsortymentuValrelioNieMaWPozycji
        {
            get => wstawiajVATZAsortymentuValrelioNieMaWPozycji;
            set
            {
                if(wstawiajVATZAsortymentuValrelioNieMaWPozycji == value)
                    return;

                wstawiajVATZAsortymentuValrelioNieMaWPozycji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajVATZAsortymentuValrelioNieMaWPozycji)));
            }
        }

        public bool PrzenosUwagiZDokumentuDoKomentarza
        {
            get => przenosUwagiZDokumentuDoKomentarza;
            set
            {
                if(przenosUwagiZDokumentuDoKomentarza == value)
                    return;
                przenosUwagiZDokumentuDoKomentarza = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzenosUwagiZDokumentuDoKomentarza)));
            }
        }

        public List<MapowanieSlownika> MapowanieRodzajuAdresow
        {
            get => mapowanieRodzajuAdresow;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a
                // different list with the same contents still raises the event, while adding or
                // removing items in the existing list raises nothing.
                if (Equals(mapowanieRodzajuAdresow, value))
                    return;

                mapowanieRodzajuAdresow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieRodzajuAdresow)));
            }
        }

        public List<MapowanieSlownika> MapowanieRodzajuZlecenia
        {
            get => mapowanieRodzajuZlecenia;
            set
            {
                if (Equals(mapowanieRodzajuZlecenia, value))
                    return;

                mapowanieRodzajuZlecenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieRodzajuZlecenia)));
            }
        }

        public List<MapowanieSlownika> MapowanieRodzajuKontrahenta
        {
            get => mapowanieRodzajuKontrahenta;
            set
            {
                if (Equals(mapowanieRodzajuKontrahenta, value))
                    return;

                mapowanieRodzajuKontrahenta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieRodzajuKontrahenta)));
            }
        }

        public List<MapowanieSlownika> MapowaniePlatnosci
        {
            get => mapowaniePlatnosci;
            set
            {
                if (Equals(mapowaniePlatnosci, value))
                    return;

                mapowaniePlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowaniePlatnosci)));
            }
        }

        public List<MapowanieStawkiVAT> MapowanieStawekVAT
        {
            get => mapowanieStawekVAT;
            set
            {
                // As with the other lists, this is a reference comparison, so in-place edits to
                // the VAT mappings send no notification.
                if(Equals(mapowanieStawekVAT, value))
                    return;
                mapowanieStawekVAT = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieStawekVAT)));
            }
        }


        public List<MapowanieSlownika> MapowanieAsortymentu
        {
            get => mapowanieAsortymentu;
            set
            {
                if (Equals(mapowanieAsortymentu, value))
                    return;

                mapowanieAsortymentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MapowanieAsortymentu)));
            }
        }

        #endregion


        #region METHODS

        /// <summary>
        /// Deserializes the saved settings from the settings location. A null result is replaced by
        /// a new default instance, so callers never receive null from this method.
        /// </summary>
        public static SubiektGTDoZlecenie Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGTDoZlecenie>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGTDoZlecenie();
        }

        /// <summary>
        /// Writes this whole instance under the same name and location that Odczytaj reads, so
        /// values the serializer keeps round-trip through a Zapisz followed by Odczytaj.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #endregion


        #region IMPLEMENTS

        /// <summary>
        /// The attribute targets the event's backing delegate field, keeping attached handlers out
        /// of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
