/*
 * Declares the shipment fields shared by PostInt list types: order and tracking identifiers,
 * sender and recipient, delivery, return and timing options, weight, parcel count, declared value
 * and cash-on-delivery amount each paired with a currency string, and dispatch and register
 * numbers.
 */
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY
{
    public interface IListPostIntWspolneDane
    {
       
        String NumerZamowienia { get; set; }
        String NumerPaczkiKlienta { get; set; }
        String NumerTrackingu { get; set; }
        NadawcaPostInt Nadawca { get; set; }
        TypDostawyPostInt TypDostawy { get; set; }
        OdbiorcaPostInt Odbiorca { get; set; }
        String Uwagi { get; set; }
        Decimal Waga { get; set; }
        Int32 Miejsc { get; set; }
        Decimal Wartosc { get; set; }
        String WartoscWaluta { get; set; }
        Decimal KwotaPobrania { get; set; }
        String WalutaPobrania { get; set; }
        TypZwrotuPostInt TypZwrotu { get; set; }
        RodzajDoreczeniaPostInt RodzajDoreczenia { get; set; }
        /// <summary>
        /// ID w systemie PostInt
        /// </summary>
        String DispatchId { get; set; }
        /// <summary>
        /// These match the values IHistoriaPostInt.SetPostIntDispatch and SetPostIntRegister take
        /// for groups of list ids.
        /// </summary>
        String DispatchNumer { get; set; }
        String RegisterNumer { get; set; }
    }
}
