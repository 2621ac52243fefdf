/*
 * Serializable pair that links an assortment id to a string value. Serializers use the empty
 * constructor, and the second constructor fills both properties.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable()]
    public class WartosciDoPozycjiSubiektGt
    {
        public WartosciDoPozycjiSubiektGt()
        {

        }

        public WartosciDoPozycjiSubiektGt(long idAsortymentu , string wartosc)
        {
            this.IdAsortymentu = idAsortymentu;
            this.Wartosc = wartosc;
        }
        public long IdAsortymentu { get; set; }

        public string Wartosc { get; set; }
    }
}
