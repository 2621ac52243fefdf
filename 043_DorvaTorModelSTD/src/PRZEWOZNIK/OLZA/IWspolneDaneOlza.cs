/*
 * Defines the Olza shipment type enum and the shared property set for Olza lists: sender,
 * recipient, delivery method, service options, amounts, package data and two identifiers.
 */
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Bezposredni is 0, so it is the default shipment type.
    /// </summary>
    public enum TypPrzesylkiOlza
    {
        Bezposredni,
        ZMagazynu
    }

    public interface IWspolneDaneOlza
    {
        TypPrzesylkiOlza TypPrzesylki { get; set; }
        NadawcaOlza Nadawca { get; set; }

        OdbiorcaOlza Odbiorca{ get; set; }

        SposobDostawyOlzaLogistic Przewoznik { get; set; }

        /// <summary>
        /// Each service option is a Boolean flag, except AwizacjaSm2, which is a string.
        /// </summary>
        Boolean SaturdaySat { get; set; }
        Boolean PaczkaGabarytowaCsp { get; set; }
        String AwizacjaSm2 { get; set; }
        Boolean ExpressT12 { get; set; }
        Boolean ExchangeXS { get; set; }
        Boolean Delivery12S12 { get; set; }
        Boolean Delivery10S10 { get; set; }
        Boolean PalletDelivery { get; set; }
        Decimal Ubezpieczenie { get; set; }
        Decimal KwotaPobrania { get; set; }
        String ReferencjaPobrania { get; set; }

        String NumerReferencyjny { get; set; }
        Decimal WagaPaczek { get; set; }
        Int32 LiczbaPaczek { get; set; }
        String OpisPrzesylki { get; set; }

        /// <summary>
        /// IdOlza and IdPrzewoznika are plain strings, and nothing here sets a format for them.
        /// </summary>
        String IdOlza { get; set; }
        String IdPrzewoznika { get; set; }

    }
}
