/*
 * Chooses which phone number to put on a shipment from four sources: the customer card contact
 * phone, the parcel address, the shipping address and the transaction. The chosen ordering value
 * decides which source is tried first and the fallback order after it. The first value that is not
 * null, empty or whitespace is returned as given, without trimming. A single static method does
 * all of this, with no shared state.
 */
using System;

namespace DorvaTor.SELLO.MODEL
{
    public class SelloWyborTelefonuWstawianegoDoListu
    {
        /// <summary>
        /// Each of the four if blocks handles one ordering value and returns as soon as a source
        /// has content, so at most one block ever returns a number. Parcel-first falls back to
        /// parcel, transaction, shipping, card. Shipping-first goes shipping, parcel, transaction,
        /// card. Transaction-first goes transaction, parcel, shipping, card. Card-first goes card,
        /// parcel, transaction, shipping.
        /// </summary>
        public static string WybierzTelefonWstawianyDoListu (PoleDostepneKolejnosciWybieraniaTelefonu wybranaKolejnoscPobieraniaNumeruTelefonu, string TelefonKontaktowyZKartyKlienta, string TelefonZAdresuZPaczki, string TelefonZAdresuDoWysylki, string TelefonZTransakcji)
        {
            // This stays empty when every source is blank or the ordering value matches none of
            // the four blocks, and the final return then gives it back.
            string telefonDoWstawienia = "";

            // For example, if the parcel phone is "  " and the transaction phone is "500", the
            // whitespace-only parcel phone is skipped and "500" is returned.
            if (wybranaKolejnoscPobieraniaNumeruTelefonu == PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonZAdresuZPaczki)
            {
                if (String.IsNullOrWhiteSpace(TelefonZAdresuZPaczki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuZPaczki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZTransakcji) == false)
                {
                    telefonDoWstawienia = TelefonZTransakcji;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuDoWysylki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuDoWysylki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonKontaktowyZKartyKlienta) == false)
                {
                    telefonDoWstawienia = TelefonKontaktowyZKartyKlienta;
                    return telefonDoWstawienia;

                }


            }

            if (wybranaKolejnoscPobieraniaNumeruTelefonu == PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonZAdresuDoWysylki)
            {
                if (String.IsNullOrWhiteSpace(TelefonZAdresuDoWysylki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuDoWysylki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuZPaczki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuZPaczki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZTransakcji) == false)
                {
                    telefonDoWstawienia = TelefonZTransakcji;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonKontaktowyZKartyKlienta) == false)
                {
                    telefonDoWstawienia = TelefonKontaktowyZKartyKlienta;
                    return telefonDoWstawienia;

                }

            }


            if (wybranaKolejnoscPobieraniaNumeruTelefonu == PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonZTransakcji)
            {
                if (String.IsNullOrWhiteSpace(TelefonZTransakcji) == false)
                {
                    telefonDoWstawienia = TelefonZTransakcji;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuZPaczki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuZPaczki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuDoWysylki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuDoWysylki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonKontaktowyZKartyKlienta) == false)
                {
                    telefonDoWstawienia = TelefonKontaktowyZKartyKlienta;
                    return telefonDoWstawienia;

                }

            }


            // In this order the shipping-address phone is the last resort, unlike the other three
            // orders, where the card phone comes last.
            if (wybranaKolejnoscPobieraniaNumeruTelefonu == PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonKontaktowyZKartyKlienta)
            {
                if (String.IsNullOrWhiteSpace(TelefonKontaktowyZKartyKlienta) == false)
                {
                    telefonDoWstawienia = TelefonKontaktowyZKartyKlienta;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuZPaczki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuZPaczki;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZTransakcji) == false)
                {
                    telefonDoWstawienia = TelefonZTransakcji;
                    return telefonDoWstawienia;

                }

                if (String.IsNullOrWhiteSpace(TelefonZAdresuDoWysylki) == false)
                {
                    telefonDoWstawienia = TelefonZAdresuDoWysylki;
                    return telefonDoWstawienia;

                }

                
            }




            // This is reached only when no block returned, and it gives an empty string rather
            // than null, so callers always get a non-null result.
            return telefonDoWstawienia;
        }

        
    }
}
