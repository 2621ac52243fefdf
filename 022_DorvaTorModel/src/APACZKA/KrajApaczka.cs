using System;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Kraj ze słownika krajów Apaczki: identyfikator, kod ISO i nazwa.
    /// </summary>
    [Serializable]
    public class KrajApaczka
    {
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
    }
}
