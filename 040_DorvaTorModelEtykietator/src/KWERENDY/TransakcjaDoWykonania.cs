using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    /// <summary>
    /// A named set of queries run together against the source database (in one transaction).
    /// Stored in the settings as XML.
    /// </summary>
    [Serializable]
    public class TransakcjaDoWykonania
    {
        public string Id { get; set; }

        public string Nazwa { get; set; }

        public List<KwerendaDoWykonania> Kwerendy { get; set; } = new List<KwerendaDoWykonania>();
    }
}
