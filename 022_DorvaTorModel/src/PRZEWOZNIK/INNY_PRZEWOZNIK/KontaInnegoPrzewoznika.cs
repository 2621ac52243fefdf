using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    /// <summary>
    /// Zapisywana lista kont innego przewoźnika, z co najwyżej jednym kontem domyślnym.
    /// </summary>
    [Serializable]
    public class KontaInnegoPrzewoznika : IKontaDostepowe
    {
        public KontaInnegoPrzewoznika()
        {
            Konta = new List<KontoInnegoPrzewoznika>();
        }

        public List<KontoInnegoPrzewoznika> Konta { get; set; }

        public List<IKontoDostepowe> GetDaneKonta() => Konta.ToList<IKontoDostepowe>();

        public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
        {
            if (guidPrzypisanych == null) return null;
            return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
        }

        IKontoDostepowe IKontaDostepowe.GetDomyslneKonto() => GetDomyslneKonto();

        public KontoInnegoPrzewoznika GetKonto(string id) => Konta.FirstOrDefault(k => k.Id == id);

        /// <summary>
        /// Jedno konto jest zwracane niezależnie od oznaczenia; z kilku pierwsze oznaczone jako domyślne.
        /// </summary>
        public KontoInnegoPrzewoznika GetDomyslneKonto()
        {
            if (Konta.Count > 1) return Konta.FirstOrDefault(k => k.CzyDomyslne);
            if (Konta.Count == 1) return Konta[0];
            return null;
        }

        public int Count() => Konta?.Count ?? 0;
    }
}
