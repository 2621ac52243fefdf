using System;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    /// <summary>
    /// One query of a transaction; its text may hold parameter names replaced by values before it
    /// runs.
    /// </summary>
    [Serializable]
    public class KwerendaDoWykonania
    {
        public string Id { get; set; }

        public string Nazwa { get; set; }

        public string Kwerenda { get; set; }
    }
}
