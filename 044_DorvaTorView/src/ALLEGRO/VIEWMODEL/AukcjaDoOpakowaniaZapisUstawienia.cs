using System;
using System.Collections.Generic;

namespace DorvaTor.View.ALLEGRO.VIEWMODEL
{
    /// <summary>
    /// Ustawienie profilu z mapowaniami aukcji Allegro na opakowania.
    /// </summary>
    [Serializable]
    public class AukcjaDoOpakowaniaZapisUstawienia
    {
        public AukcjaDoOpakowaniaZapisUstawienia()
        {
            Mapowania = new List<AukcjaDoOpakowaniaZapis>();
        }

        public List<AukcjaDoOpakowaniaZapis> Mapowania { get; set; }
    }
}
