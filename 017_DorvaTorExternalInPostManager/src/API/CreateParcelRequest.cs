/*
 * Holds the data for one parcel-creation call and renders it as an XML string with a paczkomaty
 * root. ListPaczkomatyKonwerter.GetRequest fills the properties, then GetXML builds the fixed
 * part: the flags at root level and the base pack fields. It then appends optional blocks under
 * pack only when their source object or value is present. The element order inside pack is
 * therefore fixed: base fields, SenderAdress, dispatchPointName, allegro, receiverAddress.
 */
using System;
using System.Xml.Linq;
using static DorvaTor.Model.COMON.Serializacja;

namespace DorvaTor.External.InPost.Manager.API
{
    public class CreateParcelRequest
    {

        public bool autoLabels { get; set; }
        /// <summary>
        /// Serialized as the selfSend element, not under its own name.
        /// </summary>
        public bool nadanieWPaczkomacie { get; set; }

        /// <summary>
        /// Copied into the pack id element. The converter sets a new 32-character hex Guid for
        /// every request.
        /// </summary>
        public string id { get; set; }

        public string adreseeEmail { get; set; }

        public string senderEmail { get; set; }

        public string phoneNum { get; set; }

        public string boxMachineName { get; set; }

        public string alternativeBoxMachineName { get; set; }

        public string senderBoxMachineName { get; set; }

        public string packType { get; set; }

        /// <summary>
        /// Amounts are kept as text and written as given. The converter formats them with the
        /// invariant culture.
        /// </summary>
        public string insuranceAmount { get; set; }

        public string onDeliveryAmount { get; set; }

        public string customerRef { get; set; }

        public SenderAdress senderAdress { get; set; }

        public string dispatchPointName { get; set; }


        public DaneAllegro allegro { get; set; }


        public ReciverAddress receiverAddress { get; set; }

        public string GetXML()
        {
            // Booleans go through Convert.ToInt16, so true becomes "1" and false "0". A null
            // string property gives an empty element rather than a missing one, so every base pack
            // field is always present.
            var paczkomaty = new XElement("paczkomaty", new XElement("autoLabels" , Convert.ToInt16(autoLabels).ToString()),
                new XElement("selfSend", Convert.ToInt16(nadanieWPaczkomacie).ToString()),
                new XElement("pack", new XElement("id", id), new XElement("adreseeEmail", adreseeEmail),
                    new XElement("senderEmail", senderEmail), new XElement("phoneNum", phoneNum),
                    new XElement("boxMachineName", boxMachineName),
                    new XElement("alternativeBoxMachineName", alternativeBoxMachineName),
                    new XElement("senderBoxMachineName", senderBoxMachineName), new XElement("packType", packType),
                    new XElement("insuranceAmount", insuranceAmount), new XElement("onDeliveryAmount", onDeliveryAmount),
                    new XElement("customerRef", customerRef)));

            XDocument xml = new XDocument(paczkomaty);
            xml.Declaration = new XDeclaration("1.0", "utf-8", null);

            System.IO.StringWriter writer = new Utf8StringWriter();
            xml.Save(writer, SaveOptions.None);

            // Added only when senderAdress is set. Add places it at the end of pack, after
            // customerRef.
            if (senderAdress != null)
                xml.Root.Element("pack")
                    .Add(new XElement("SenderAdress", new XElement("name", senderAdress.name),
                        new XElement("surName", senderAdress.surName), new XElement("email", senderAdress.email),
                        new XElement("phoneNum", senderAdress.phoneNum), new XElement("street", senderAdress.street),
                        new XElement("buildingNo", senderAdress.buildingNo), new XElement("flatNo", senderAdress.flatNo),
                        new XElement("town", senderAdress.town), new XElement("zipCode", senderAdress.zipCode),
                        new XElement("province", senderAdress.province)));

            // A null, empty or whitespace-only point name leaves the element out entirely.
            if (!String.IsNullOrWhiteSpace(dispatchPointName))
            {
                xml.Root.Element("pack").Add(new XElement("dispatchPointName", dispatchPointName));
            }

            if (allegro != null)
            {
                // Either Allegro value may be null here, and it then becomes an empty element.
                xml.Root.Element("pack").Add(new XElement("allegro" ,new XElement("userId" , allegro.userId),new XElement("transactionId" , allegro.transactionId )));
            }

            if (receiverAddress != null)
            {
                xml.Root.Element("pack").Add(new XElement("receiverAddress",
                    new XElement("name", receiverAddress.name),
                    new XElement("surName", receiverAddress.surName),
                    new XElement("companyName", receiverAddress.companyName),
                    new XElement("email", receiverAddress.email),
                    new XElement("phoneNum", receiverAddress.phoneNum),
                    new XElement("street", receiverAddress.street),
                    new XElement("buildingNo", receiverAddress.buildingNo),
                    new XElement("flatNo", receiverAddress.flatNo),
                    new XElement("town", receiverAddress.town),
                    new XElement("zipCode", receiverAddress.zipCode),
                    new XElement("province", receiverAddress.province)
                    ));
            }

            return xml.ToString();
        }

       


    }
}
