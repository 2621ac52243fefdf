/*
 * Turns a carrier-side incoterm record into the outgoing Incoterms object. It returns null when
 * the record is missing or its code is Brak. Otherwise Konwertuj maps each listed code one-to-one
 * onto IncotermsEnum by name, and that enum's name becomes the code string. The location goes
 * through NullAlboWartoscNiepusta.
 */
namespace DorvaTor.External.Dsv.KONWERTERY
{
    using System;

    using DorvaTor.External.Dsv.MODEL;
    using DorvaTor.External.Dsv.MODEL.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.DSV;
    using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;

    public static class IncotermsKonwerter
    {
        public static Incoterms Go(IncotermsDsv platnosc)
        {
            if (platnosc == null)
                return null;
            // A Brak code gives the same null result as a missing record, so the order carries no
            // Incoterms object at all rather than one with an empty code.
            if (platnosc.Kod == TypIncotermDsvEnum.Brak)
                return null;
            return new Incoterms
                       {
                           code = Konwertuj(platnosc.Kod).ToString(),
                           location = platnosc.Lokacja.NullAlboWartoscNiepusta()
                       };
        }

        private static IncotermsEnum Konwertuj(TypIncotermDsvEnum kod)
        {
            switch (kod)
            {
                case TypIncotermDsvEnum.EXW: return IncotermsEnum.EXW;
                case TypIncotermDsvEnum.FCA: return IncotermsEnum.FCA;
                case TypIncotermDsvEnum.DAF: return IncotermsEnum.DAF;
                case TypIncotermDsvEnum.DES: return IncotermsEnum.DES;
                case TypIncotermDsvEnum.DEQ: return IncotermsEnum.DEQ;
                case TypIncotermDsvEnum.DDU: return IncotermsEnum.DDU;
                case TypIncotermDsvEnum.DAT: return IncotermsEnum.DAT;
                case TypIncotermDsvEnum.DDP: return IncotermsEnum.DDP;
                case TypIncotermDsvEnum.FAS: return IncotermsEnum.FAS;
                case TypIncotermDsvEnum.FOB: return IncotermsEnum.FOB;
                case TypIncotermDsvEnum.CFR: return IncotermsEnum.CFR;
                case TypIncotermDsvEnum.DAP: return IncotermsEnum.DAP;
                case TypIncotermDsvEnum.CIF: return IncotermsEnum.CIF;
                case TypIncotermDsvEnum.CIP: return IncotermsEnum.CIP;
                case TypIncotermDsvEnum.CPT: return IncotermsEnum.CPT;
            }
            // Any source code without a case above ends here. Adding a member to
            // TypIncotermDsvEnum therefore needs a matching case, or Go throws for that code.
            throw new InvalidOperationException($"Brak metody konwertującej kod płatności: {kod}");
        }
    }
}
