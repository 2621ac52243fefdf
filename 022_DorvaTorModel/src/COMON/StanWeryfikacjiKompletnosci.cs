/*
 * Observable record of one completeness-check result: whether it finished, which user id recorded
 * it, and when. Each setter returns early when the value is unchanged, so PropertyChanged fires
 * only on real changes, using shared argument instances from PropertyChangedEventArgsCache. The
 * event's backing field is excluded from serialization, so a deserialized copy starts with no
 * subscribers.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class StanWeryfikacjiKompletnosci:INotifyPropertyChanged
    {
        
        bool czyZakonczona;
        public bool CzyZakonczona
        {
            get { return czyZakonczona; }
            set
            {
                if (czyZakonczona == value) return;;
                czyZakonczona = value;
puscPropertyChanged(PropertyChangedEventArgsCache.CzyZakonczona);
            }
        }

        int idUzytkownika;
        public int IdUzytkownika
        {
            get { return idUzytkownika; }
            set
            {
                if (idUzytkownika == value) return;;
                idUzytkownika = value;
puscPropertyChanged(PropertyChangedEventArgsCache.IdUzytkownika);
            }
        }

        DateTime data;
        public DateTime Data
        {
            get { return data; }
            set
            {
                // DateTime.Equals compares ticks only, so a change of Kind alone raises no event.
                if (DateTime.Equals(data, value)) return;;
                data = value;
puscPropertyChanged(PropertyChangedEventArgsCache.Data);
            }
        }


        public static StanWeryfikacjiKompletnosci ZZrodloStan(StanRekorduZrodlaUdekorowany zrodloStan)
        {
            // CzyZakonczona is true only for the WeryfikacjaKompletnosciZakonczona state type; the
            // date and the user come from the audit's creation entry.
            return new StanWeryfikacjiKompletnosci()
            {
                CzyZakonczona = zrodloStan.Typ == TypStanuRekorduZrodlowego.WeryfikacjaKompletnosciZakonczona,
                Data = zrodloStan.Audyt.DataUtworzenia,
                IdUzytkownika = zrodloStan.Audyt.IdUzytkownikaWprowadzajacego,
            };
        }

        public static StanWeryfikacjiKompletnosci ZDanychKompletacji(DaneKompletacji daneZakonczenia)
        {
            // Unlike ZZrodloStan, the date here is the completion date, not the audit creation
            // date.
            return new StanWeryfikacjiKompletnosci()
            {
                CzyZakonczona = daneZakonczenia.CzyZakonczona,
                Data = daneZakonczenia.DataZakonczenia,
                IdUzytkownika = daneZakonczenia.Audyt.IdUzytkownikaWprowadzajacego,
            };
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wysyla powiadomienie o zmianie wlasciwosci <see cref="INotifyPropertyChanged"/>
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void puscPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // subscriber leaves in between.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
