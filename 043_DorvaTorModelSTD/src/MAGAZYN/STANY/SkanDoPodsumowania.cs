/*
 * Serializable data holder with no logic or validation, holding ids of a scan, container, product,
 * operator and document, initial and remaining decimal quantities, an incomplete flag and remarks.
 */
using System;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    /// <summary>
    /// Do podsumowania skanowania w module stanów magazynowych - przechowuje dane ze skanu
    /// </summary>
    [Serializable]
    public class SkanDoPodsumowania
    {
        public long Id { get; set; }
        public String Kod { get; set; }
        public int IdKontenera { get; set; }
        public String Kontener { get; set; }
        public decimal IloscPoczatkowa { get; set; }
        public String IdTowaru { get; set; }
        public decimal IloscPozostala { get; set; }
        public int IdOperatora { get; set; }
        public bool CzyNiepelny { get; set; }
        public String Uwagi { get; set; }
        public String IdDokumentu { get; set; }
        public String NumerDokumentu { get; set; }
    }

}
