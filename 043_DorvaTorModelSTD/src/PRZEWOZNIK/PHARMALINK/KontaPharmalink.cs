using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    [Serializable]
    public class KontaPharmalink : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaPharmalink()
        {
            Konta = new List<KontoPharmalink>();
        }

        public List<KontoPharmalink> Konta
        {
            get => konta;
            set
            {
                // List equality is by reference, so only assigning a different list raises the
                // event. Adding or removing accounts inside the current list raises nothing.
                if (Equals(konta, value))
                {
                    return;
                }

                konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        /// <summary>
        /// Ta metoda musi byc jako kopia listy, bo docelowo usuwamy paczki z listy a czasem np. chcemy
        /// wykonac operacje LIST.ANY, gdzie w srodku mamy wyrazenie LAMBDA i ono uszkadza przetwarzana liste tj. usuwa z niej elementy.
        /// </summary>
        /// <returns></returns>
        public List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych != null && guidPrzypisanych.Any())
            {
                // The result keeps the order of Konta. Each account appears at most once, even if
                // its id is repeated in the list.
                return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
            }
            // A null or empty id list yields no accounts, not all of them.
            return new List<IKontoDostepowe>();
        }

        // szuka konta ktore jest default - to tylko w przypadku gdy wielokrotnego użytku - dla jednego konta po prostu je zwraca
        public IKontoDostepowe GetDomyslneKonto()
        {
            // With several accounts and none flagged, this returns null. If several are flagged,
            // the first in list order wins.
            if (Count() > 1)
            {
                return Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
            }
            if (Count() == 1) return Konta[0];
            return null;
        }

        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        /// <summary>
        /// The handlers are usually UI bindings, so they are left out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public void SetDomyslne(string guid)
        {
            foreach (var konto in Konta)
            {
                // Every other account is cleared, so at most one stays default. An id that matches
                // nothing clears all of them.
                konto.CzyDomyslne = (konto.Id == guid) ? true : false;
            }
        }

        private List<KontoPharmalink> konta;

        public KontoPharmalink GetKonto(string id)
        {
            return Konta.FirstOrDefault(k => k.Id == id);
        }
    }
}
