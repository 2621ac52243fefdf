using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;

namespace DorvaTor.Model.PRZEWOZNIK.DHL
{
    /// <summary>
    /// A DHL consignment read back from DHL_LIST for the shipments list; the list position and the
    /// selection come from the record base.
    /// </summary>
    [Serializable]
    public class WyswietlanyListDhl : ListDhl24
    {
    }
}
