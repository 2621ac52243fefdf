using System;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Id and number of one source record.
    /// </summary>
    [Serializable]
    public class IdentyfikatoryRekordu
    {
        public string Id { get; set; }

        public string Numer { get; set; }
    }
}
