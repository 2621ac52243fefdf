/*
 * Serializable holder pairing a country code with a postal-code pattern string.
 */
using System;
namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    [Serializable]
    public class RegexKodu
    {
        public string KodKraju { get; set; }
        public string RegexDlaKoduPocztowego { get; set; }
    }
}
