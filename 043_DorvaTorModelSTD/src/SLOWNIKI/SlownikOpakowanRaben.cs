/*
 * Packaging dictionary that holds a list of entries and answers every lookup from its active
 * entries only. Each query method calls GetAktywne again, so it sees the list's current contents
 * and CzyAktywny flags rather than a cached result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class SlownikOpakowanRaben : INotifyPropertyChanged
    {
        private List<PozycjaSlownikaOpakowaniaRaben> _pozycje = new List<PozycjaSlownikaOpakowaniaRaben>();

        public List<PozycjaSlownikaOpakowaniaRaben> Pozycje
        {
            get => _pozycje;
            set
            {
                // Equals on lists compares references. Adding or removing items in the existing
                // list raises no event; only assigning a different list does.
                if (Equals(_pozycje, value)) return;
                _pozycje = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pozycje)));
            }
        }

        /// <summary>
        /// Pozycje must not be null here, because Where throws on a null source. The result is a
        /// new list, so changing it does not touch Pozycje.
        /// </summary>
        public List<PozycjaSlownikaOpakowaniaRaben> GetAktywne()
        {
            return Pozycje.Where(x => x.CzyAktywny).ToList();
        }
        
        public bool CzyIstnieje(string kod)
        {
            return GetAktywne().Any(x => x.Kod == kod);
        }

        public string GetKodyPoPrzecinku()
        {
            return Laczenie.ZlaczStringi(GetAktywne().Select(x => x.Kod).ToList(), ", ");
        }

        /// <summary>
        /// Matches the code case-sensitively. If several active entries share a code, the first in
        /// list order is returned, and an unknown or inactive code gives null.
        /// </summary>
        public PozycjaSlownikaOpakowaniaRaben ZnajdzLubNull(string szukanyKod)
        {
            return GetAktywne().FirstOrDefault(x => x.Kod == szukanyKod);
        }

        #region Implementation of INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
