/*
 * Names the four Schenker product types; each Description carries the display name, with a system
 * line and a parcel line, each in a standard and a premium form.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS
{
    public enum TypProduktuSchenker
    {
        [Description("DB SCHENKERsystem")]
        SYSTEM,
        [Description("DB SCHENKERsystem PREMIUM")]
        PREMIUMSYSTEM,
        [Description("DBSCHENKERparcels")]
        Parcel,
        [Description("DB SCHENKERparcels PREMIUM")]
        PremiumParcel
    }
}
