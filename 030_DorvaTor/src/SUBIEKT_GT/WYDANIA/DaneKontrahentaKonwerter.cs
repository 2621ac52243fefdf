/*
 * Maps contractor objects to DaneKontrahenta, copying the name from the contractor's address
 * together with the id, symbol and NIP. The list overload applies the single-item overload to each
 * element in order.
 */
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    public static class DaneKontrahentaKonwerter
    {
        /// <summary>
        /// Null or empty input gives an empty list. A null element inside a non-empty list makes
        /// the single-item overload throw ArgumentNullException.
        /// </summary>
        public static List<DaneKontrahenta> Konwertuj(List<KontrahentSubiektGT> kontrahenci)
        {
            if (kontrahenci == null || !kontrahenci.Any())
            {
                return new List<DaneKontrahenta>();
            }

            List<DaneKontrahenta> dane = new List<DaneKontrahenta>();

            foreach (KontrahentSubiektGT kontrahent in kontrahenci)
            {
                DaneKontrahenta consignor = Konwertuj(kontrahent);
                dane.Add(consignor);
            }

            return dane;
        }

        public static DaneKontrahenta Konwertuj(KontrahentSubiektGT kontrahent)
        {
            if (kontrahent == null)
            {
                throw new ArgumentNullException("kontrahent");
            }

            // Id is turned into text with ToString. A contractor whose Adres is null throws
            // NullReferenceException here, before any other field is copied.
            DaneKontrahenta consignor = new DaneKontrahenta
            {
                Nazwa = kontrahent.Adres.Nazwa
            };
            consignor.Id = kontrahent.Id.ToString();
            consignor.Symbol = kontrahent.Symbol;
            consignor.NIP = kontrahent.NIP;

            return consignor;
        }
    }
}
