/*
 * Shared property set for Packeta lists: package id, order and recipient data, money amounts with
 * a currency, planned delivery, extra services, dimensions, cost attributes and tracking fields.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY
{
    public interface IWspolneDanePacketa
    {
        /// <summary>
        /// IdPaczki is an unsigned 64-bit number, so it cannot be negative.
        /// </summary>
        UInt64 IdPaczki { get; set; }
        String NumerZamowienia { get; set; }
        KontrahentPacketa Odbiorca { get; set; }
        /// <summary>
        /// Waluta is free text, not an enum.
        /// </summary>
        String Waluta { get; set; }

        Decimal KwotaPobrania { get; set; }
        Decimal Wartosc { get; set; }
        Decimal Waga { get; set; }

        /// <summary>
        /// PlanowaneDoreczenie is a non-nullable DateTime, so it always holds a value;
        /// CzyPlanowaneDoreczenie is the separate flag paired with it.
        /// </summary>
        Boolean CzyPlanowaneDoreczenie { get; set; }
        DateTime PlanowaneDoreczenie { get; set; }
        String NazwaSklepu { get; set; }
        Boolean CzyDlaDoroslych { get; set; }
        String Uwagi { get; set; }
        String UslugiDodatkowe { get; set; }
        String KodKreskowyKlienta { get; set; }
        String KodPunktuOdbioru { get; set; }
        Wymiary Wymiary { get; set; }
        Decimal AtrybutKosztDostawy { get; set; }
        Decimal AtrybutKoszDostawyEUR { get; set; }

        String NumerListu { get; set; }
        String UrlTrackingu { get; set; }
        String NumerTrackingu { get; set; }

        /// <summary>
        /// Opcjonalne. Id kuriera z programu magazynowego z wynikiem 
        /// wykonania metody Courier/LabelService (opcjonalne)
        /// </summary>
        String IdZewnetrznegoKuriera { get; set; }
    }
}
