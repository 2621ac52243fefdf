/*
 * Serializable amount-and-currency pair in which Waluta is free text with no validation.
 */
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class KwotaAllegro
    {
        public KwotaAllegro()
        {
        }

        public decimal Kwota { get; set; }

        public string Waluta { get; set; }
    }

}
