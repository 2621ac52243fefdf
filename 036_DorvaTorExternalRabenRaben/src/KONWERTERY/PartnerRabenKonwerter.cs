/*
 * Maps a Raben partner record onto a transactional party for a transport instruction. The party
 * carries a search-name identifier, an address, and one contact that holds telephone and email
 * channels when those are present. The single static method builds a new object on every call and
 * shares no state.
 */
using DorvaTor.External.Raben.Raben.TmsApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Raben.Raben.KONWERTERY
{
    public class PartnerRabenKonwerter
    {
        public static TransactionalPartyType TransportIntstructionRole(DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.PartnerRaben partner)
        {
            // The partner must not be null. A blank short name is replaced by the current local
            // time as fourteen digits, from year down to seconds, so two calls in the same second
            // get the same search name.
            string searchname = string.IsNullOrWhiteSpace(partner.NazwaSkrocona) ? DateTime.Now.ToString("yyyyMMddHHmmss") : partner.NazwaSkrocona;

            var raben = new TransactionalPartyType();

            raben.additionalPartyIdentification = new AdditionalPartyIdentificationType[]
            {
                new AdditionalPartyIdentificationType()
                {
                    additionalPartyIdentificationTypeCode = "searchname",
                    Value = searchname
                }
            };

            raben.address = new AddressType();
            raben.address.name = partner.Nazwa;
            raben.address.countryCode = new CountryCodeType() { Value = partner.KodKraju };
            raben.address.city = partner.Miasto;
            raben.address.postalCode = partner.KodPocztowy;
            raben.address.streetAddressOne = partner.Adres;

            var contact = new ContactType();
            contact.personName = partner.OsobaKontaktowa;

            List<CommunicationChannelType> tel = new List<CommunicationChannelType>();

            // A blank phone or email is skipped rather than sent as an empty channel, and the
            // phone is always listed before the email.
            if (!string.IsNullOrWhiteSpace(partner.Telefon))
            {
                tel.Add(
                         new CommunicationChannelType()
                        {
                            communicationChannelCode =new CommunicationChannelCodeType()
                            {
                                 Value = "TELEPHONE"
                            },
                            communicationValue = partner.Telefon
                         }
                   );
            }

            if (!string.IsNullOrWhiteSpace(partner.Email))
            {
                tel.Add(
                         new CommunicationChannelType()
                        {
                            communicationChannelCode =new CommunicationChannelCodeType()
                            {
                                 Value = "EMAIL"
                            },
                            communicationValue = partner.Email
                         }
                   );
            }

            // An empty channel list becomes null rather than an empty array, so no channels are
            // sent when both values are blank.
            contact.communicationChannel = tel.Any() ? tel.ToArray() : null;

            // The contact is attached even when its person name and channels are empty.
            raben.contact = new ContactType[] { contact };

            return raben;
        }
    }
}
