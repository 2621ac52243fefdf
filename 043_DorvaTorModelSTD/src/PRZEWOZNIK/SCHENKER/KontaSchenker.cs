/*
 * Holds a list of KontoSchenker entries and answers lookups over it: a copy of the whole list, a
 * subset filtered by Id, the default entry, and a case-insensitive search by Id. SetDomyslne
 * maintains the CzyDomyslne flags that GetDomyslneKonto reads when several entries exist.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class KontaSchenker : IKontaDostepowe, INotifyPropertyChanged
    {

        private List<KontoSchenker> konta;

        public KontaSchenker()
        {
            Konta = new List<KontoSchenker>();
        }


        /// <summary>
        /// Only replacing the whole list raises PropertyChanged; adding, removing or editing
        /// entries inside it does not.
        /// </summary>
        public List<KontoSchenker> Konta
        {
            get
            {
                return konta;
            }

            set
            {
                if (object.Equals(konta, value))
                {
                    return;
                }

                konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            // A null or empty filter yields an empty list, not every entry; matching is
            // case-sensitive, unlike GetKonto.
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                return Konta
                       .Where(k => guidPrzypisanych.Contains(k.Id))
                       .ToList<IKontoDostepowe>();
            }

            return new List<IKontoDostepowe>();
        }

        public IKontoDostepowe GetDomyslneKonto()
        {
            // 0 entries give null, exactly 1 gives that entry whatever its flag, and 2 or more
            // give the first flagged entry or null if none is flagged.
            if (Count() > 1)
            {
                return Konta.FirstOrDefault(k => k.CzyDomyslne);
            }

            return Count() == 1 ? Konta[0] : null;
        }

        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        public void SetDomyslne(string guid)
        {
            // E.g. Ids A, B, C with guid "B" leave only B flagged; a guid with no match clears
            // every flag.
            for (int i = 0; i < Konta.Count; i++)
            {
                Konta[i].CzyDomyslne = Konta[i].Id == guid;
            }
        }

        public KontoSchenker GetKonto(string id)
        {
            if (Konta == null || !Konta.Any())
            {
                return null;
            }
            // Upper-casing both sides lets "abc" find an entry whose Id is "ABC".
            return Konta.FirstOrDefault(x => x.Id.ToUpper() == id.ToUpper());
        }

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
