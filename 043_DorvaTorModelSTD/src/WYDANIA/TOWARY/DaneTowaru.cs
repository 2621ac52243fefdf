using System;

namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// Podstawowe dane towaru ze źródła; Jm to podstawowa jednostka miary.
    /// </summary>
    [Serializable]
    public class DaneTowaru
    {
        public string Id { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Jm { get; set; }
    }
}
