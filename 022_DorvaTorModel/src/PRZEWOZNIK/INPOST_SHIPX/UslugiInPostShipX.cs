/*
 * Lists the ShipX services that are treated as courier services.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class UslugiInPostShipx
    {
        /// <summary>
        /// Builds a new list of eight services on every call, so a caller may add or remove items
        /// without changing what later callers get.
        /// </summary>
        public static List<UslugaInPostShipX> Kurierskie()
        {
            return new List<UslugaInPostShipX>()
            {
                UslugaInPostShipX.KurierStandard,
                UslugaInPostShipX.KurierExpres10,
                UslugaInPostShipX.KurierExpres12,
                UslugaInPostShipX.kurierExpres17,
                UslugaInPostShipX.KurierPaletaStandard,
                UslugaInPostShipX.KurierLokalnyStandard,
                UslugaInPostShipX.KurierLokalnyExpres,
                UslugaInPostShipX.KurierLokalnySuperExpres,
            };
        }
    }
}
