/*
 * Carrier codes for Czech Logistic; the converter maps export methods onto some of them.
 */
using System.ComponentModel;

namespace DorvaTor.External.CzechLogistic.MODEL.ENUMS
{
    internal enum carrierCodeEnum
    {
        CP,
        PPL,
        SP,
        gls,
        fed,
        dpdro,
        dpdhu,
        fofr,
        dpd,
        sps,
        econt,
        sprinter,
        pickpack,
        fancourier,
        speedy,
        /// <summary>
        /// An identifier cannot start with a digit, so the text "123kurier" is attached as a
        /// Description.
        /// </summary>
        [Description("123kurier")]
        Kurier123,
        zasielSk,
        zasielCz,
        sameday,
        wedo,
        overseas,
        glshu,
        mpl,
        slovenije,
        geis
    }
}
