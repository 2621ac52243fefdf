/*
 * Lists the carrier values used by the Allegro REST model. Members carry no explicit values, so
 * they are numbered from FourPX_EXPRESS = 0 upward, and inserting a member shifts the numbers of
 * every member after it.
 */
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum OperatorPrzesylkiAllegroRest
    {
        /// <summary>
        /// An identifier cannot begin with a digit, so the member is FourPX_EXPRESS and its
        /// Description attribute holds the text 4PX_EXPRESS.
        /// </summary>
        [Description("4PX_EXPRESS")] FourPX_EXPRESS,
        B2C_EUROPE,
        CHINA_EMS,
        CHINA_POST,
        DB_SCHENKER,
        DHL,
        DPD,
        DTS,
        DEUTSCHE_POST,
        FEDEX,
        FLYT_EXPRESS,
        GEIS,
        GLS,
        GONIEC,
        INPOST,
        LITHUANIAN_POST,
        PEKAES,
        PATRON,
        POCZTA_POLSKA,
        RABEN,
        RHENUS_LOGISTICS,
        RUCH,
        SF_EXPRESS,
        SUNYOU,
        TNT_EXPRESS,
        UPS,
        X_PRESS_COURIERS,
        YANWEN,
        YUN_EXPRESS,
        OTHER,
    }
}
