using System;
using System.Collections.Generic;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    /// <summary>
    /// Zapisane mapowanie jednej aukcji: id aukcji i id definicji jej opakowań.
    /// </summary>
    [Serializable]
    public class AukcjaDoOpakowaniaZapis
    {
        public AukcjaDoOpakowaniaZapis()
        {
            IdOpakowan = new List<int>();
        }

        public string IdAukcji { get; set; }

        public List<int> IdOpakowan { get; set; }
    }
}
