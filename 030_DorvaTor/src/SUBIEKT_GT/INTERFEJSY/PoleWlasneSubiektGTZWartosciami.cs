/*
 * Pairs a custom field definition with its dictionary records, as built by
 * PobieraniePolSlownikowychZWartosciami.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class PoleWlasneSubiektGTZWartosciami
    {
        public PoleWlasneSubiektGTZWartosciami()
        {
        }

        public PoleWlasneSubiektGT Pole { get; set; }
        public List<RekordSlownikaSubiektGT> Wartosci { get; set; }
    }
}
