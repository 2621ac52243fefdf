using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    /// The profile's set of access accounts of the service. Konta raises PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class KontaSwiatPrzesylek : IKontaDostepowe, INotifyPropertyChanged
    {
        public KontaSwiatPrzesylek()
        {
            Konta = new List<KontoSwiatPrzesylek>();
        }

        public List<KontoSwiatPrzesylek> Konta { get; set; }

        public List<IKontoDostepowe> GetDaneKonta()
        {
            return new List<IKontoDostepowe>(Konta);
        }

        /// <summary>
        /// Only the accounts whose Id is on the list; a null or empty list gives no accounts.
        /// </summary>
        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null || !guidPrzypisanych.Any())
                return new List<IKontoDostepowe>();
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).Cast<IKontoDostepowe>().ToList();
        }

        /// <summary>
        /// A single account is the default whatever its flag; with several, the flagged one (or null).
        /// </summary>
        public IKontoDostepowe GetDomyslneKonto()
        {
            if (Count() == 1)
                return Konta[0];
            return Konta?.FirstOrDefault(k => k.CzyDomyslne);
        }

        public int Count()
        {
            return Konta?.Count ?? 0;
        }

        public KontoSwiatPrzesylek GetKonto(string id)
        {
            return Konta.FirstOrDefault(k => k.Id == id);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
