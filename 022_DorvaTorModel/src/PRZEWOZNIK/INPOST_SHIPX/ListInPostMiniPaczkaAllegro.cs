/*
 * A shipment record type that adds no members to ListInPostShipXAllegro, so only its type sets it
 * apart.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class ListInPostMiniPaczkaAllegro : ListInPostShipXAllegro
    {
        public ListInPostMiniPaczkaAllegro()
        {
        }
    }
}
