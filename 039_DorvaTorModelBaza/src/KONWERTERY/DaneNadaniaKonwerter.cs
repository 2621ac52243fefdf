/*
 * Copies the common fields of a stored list record onto a DaneNadania object the caller already
 * holds, leaving its other fields untouched.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class DaneNadaniaKonwerter
    {
        /// <summary>
        /// Overwrites fields on the caller's existing object. A null DataEksportu or DataZamkniecia
        /// becomes DateTime.MinValue, and a null net price becomes 0.
        /// </summary>
        public static void Uzupelnij(ref ModelSTD.COMON.ABSTRAKTY.DaneNadania list, List rekord)
        {
            list.ID = rekord.Id;
            list.NumerListu = rekord.NumerLp;
            list.DataEksportu = rekord.DataEksportu ?? System.DateTime.MinValue;
            list.DataZamkniecia = rekord.DataZamkniecia ?? System.DateTime.MinValue;
            list.NumerZamkniecia = rekord.NumerDwp;
            // Enum values go through int with no range check, so a stored number with no matching
            // member becomes an undefined enum value.
            list.MetodaEksportu = (ModelSTD.COMMON.ENUMS.MetodaEksportuEnum)(int)rekord.MetodaEksportu;
            list.IdPms = rekord.IdExt;
            list.NazwaBazy = rekord.NazwaBazy;
            list.NumerPms = rekord.NumerPms;
            list.Pms = (ModelSTD.COMMON.ENUMS.Zrodlo)(int)rekord.Pms;
            list.NumerListu = rekord.NumerLp;
            list.CenaNetto = rekord.CenaNetto.GetValueOrDefault();
            list.CenaNettoWaluta = rekord.CenaNettoWaluta;
            list.UrlTrackingu = rekord.UrlTracking;
        }
    }
}
