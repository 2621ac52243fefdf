/*
 * Shared property set for Raben lists: message and document identifiers, shipment and product
 * kinds, instructions, four partner roles, three planned or computed date windows, and services.
 */
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public interface IWspolneDaneRaben
    {
        String IdentyfikatorKomunikatu { get; set; }
        String NumerFaktury { get; set; }
        String ReferencjaPrzesylkii { get; set; }
        /// <summary>
        /// Incoterms is free text, not an enum.
        /// </summary>
        String Incoterms { get; set; }
        String NumerWZ { get; set; }
        String NumerZamowieniaOdbiorcy { get; set; }
        RodzajPrzesylkiRaben RodzajPrzesylki { get; set; }
        TypProduktuRaben TypProduktu { get; set; }
        String InstrukcjaTransportu { get; set; }
        String InstrukcjePodjecia { get; set; }
        String RodzajZabezpieczen { get; set; }
        String IdentyfikatorPlatnika { get; set; }
        PartnerRaben Nadawca { get; set; }
        /// <summary>
        /// Loading and unloading addresses are PartnerRaben values separate from the sender and
        /// recipient.
        /// </summary>
        PartnerRaben AdresZaladunku { get; set; }
        PartnerRaben Odbiorca { get; set; }
        PartnerRaben AdresRozladunku { get; set; }
        /// <summary>
        /// Each window is a Start and Koniec pair, and nothing here requires Start to come before
        /// Koniec.
        /// </summary>
        DateTime PlanowanePodjecieStart { get; set; }
        DateTime PlanowanePodjecieKoniec { get; set; }
        DateTime PlanowaneDoreczenieStart { get; set; }
        DateTime PlanowaneDoreczenieKoniec { get; set; }
        DateTime ObliczonaDataDoreczeniaStart { get; set; }
        DateTime ObliczonaDataDoreczeniaKoniec { get; set; }
        UslugiRaben Uslugi { get; set; }
    }
}
