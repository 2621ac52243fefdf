/*
 * Converts the DSV participant list into party DTOs. Each party is built from three parts of the
 * same source object: the mapped party type, an address copied field by field, and a contact
 * person. The phone number is the only value reshaped, with spaces stripped. An unmapped party
 * type throws InvalidOperationException.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.External.Dsv.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public static class PartyKonwerter
    {
        /// <summary>
        /// There is no null guard: a null list throws NullReferenceException at the foreach, and an
        /// empty list gives an empty array.
        /// </summary>
        public static PartyDto[] Go(List<PodmiotDsv> podmiotyUczestniczace)
        {
            var parties = new List<PartyDto>();

            foreach (var p in podmiotyUczestniczace)
            {
                // Null participants are skipped, so the output can be shorter than the input.
                if (p != null)
                {
                    var r = Konwertuj(p);
                    parties.Add(r);
                }
            }

            return parties.ToArray();
        }

        /// <summary>
        /// The type is converted first, so an unknown type throws before the address or contact is
        /// built.
        /// </summary>
        private static PartyDto Konwertuj(PodmiotDsv podmiot)
        {
            return new PartyDto
            {
                type = KonwertujTypPodmiotu(podmiot.Typ),
                address = KonwertujAdres(podmiot),
                contact = KonwertujOsobeKontaktowa(podmiot)
            };
        }

        private static ContactPersonDto KonwertujOsobeKontaktowa(PodmiotDsv podmiot)
        {
            var c = new ContactPersonDto
            {
                name = podmiot.OsobaKontaktowa,
            };

            // Only plain spaces are removed; dashes, tabs and other separators stay. For example,
            // "12 34 56" becomes "123456". A null, empty or whitespace-only phone leaves telephone
            // unset.
            if (!string.IsNullOrWhiteSpace(podmiot.Telefon))
            {
                c.telephone = podmiot.Telefon.Replace(" ", "");
            }

            c.email = podmiot.Email;

            return c;
        }

        /// <summary>
        /// Every address field is copied unchanged, with no trimming or validation.
        /// </summary>
        private static AddressDto KonwertujAdres(PodmiotDsv podmiot)
        {
            return new AddressDto
            {
                address1 = podmiot.Adres1,
                address2 = podmiot.Adres2,
                address3 = podmiot.Adres3,
                alias = podmiot.Alias,
                city = podmiot.Miasto,
                instructions = podmiot.Instrukcje,
                name = podmiot.Nazwa,
                state = podmiot.Stan,
                countryCode = podmiot.KodKraju,
                zipCode = podmiot.KodPocztowy
            };
        }

        /// <summary>
        /// Maps each of the eight participant types to the outgoing member of the same name.
        /// </summary>
        private static PartyTypeEnum KonwertujTypPodmiotu(Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum typ)
        {
            switch (typ)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.BOOKING_PARTY:
                    return PartyTypeEnum.BOOKING_PARTY;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.SENDER:
                    return PartyTypeEnum.SENDER;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.RECEIVER:
                    return PartyTypeEnum.RECEIVER;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.FREIGHT_PAYER:
                    return PartyTypeEnum.FREIGHT_PAYER;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.CARRIER:
                    return PartyTypeEnum.CARRIER;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.DELIVERY:
                    return PartyTypeEnum.DELIVERY;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.NOTIFY:
                    return PartyTypeEnum.NOTIFY;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPodmiotuDsvEnum.PICKUP:
                    return PartyTypeEnum.PICKUP;
                // Any other value throws, which aborts the whole party list.
                default:
                    throw new InvalidOperationException($"Brak metody konwertowania typu podmiotu: {typ}");
            }
        }
    }
}
