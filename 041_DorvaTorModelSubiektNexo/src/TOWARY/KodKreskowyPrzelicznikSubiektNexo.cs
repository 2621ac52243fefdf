/*
 * Serializable flat record with no logic that joins a code entry (IdKodu, Kod, JmKodu) and a
 * decimal factor PrzelicznikJm between JmPrzeliczana and JmPodstawowa with the related measure and
 * item ids.
 */
using DorvaTor.ModelSTD;
using System;

namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    [Serializable]
    public class KodKreskowyPrzelicznikSubiektNexo
    {
        public long IdKodu { get; set; }
        public string Kod { get; set; }
        public string JmKodu { get; set; }

        public decimal PrzelicznikJm { get; set; }
        public string JmPrzeliczana { get; set; }
        public string JmPodstawowa { get; set; }

        public long IdMiaryKodu { get; set; }
        public long IdMiaryPodstawowej { get; set; }

        public long IdTowaru { get; set; }
        public string SymbolTowaru { get; set; }
    }
}
